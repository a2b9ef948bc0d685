/*
 * Defines the multi-track machine-control target as a plain prism-ID target. It adds no members of
 * its own. It fixes the target type to the matching TargetType value and forwards the supported
 * and initial working modes and target IDs to DefaultPrismIdTarget unchanged.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
   public class DefaultBrimetoMultiTrackMachineControlTarget : DefaultPrismIdTarget, IBrimetoMultiTrackMachineControlTarget
   {
      /// <summary>
      /// Callers supply only the mode and ID lists and their starting values. The type tag can't be
      /// chosen, so every instance reports the machine-control type.
      /// IBrimetoMultiTrackMachineControlTarget is met entirely by members inherited from
      /// DefaultPrismIdTarget.
      /// </summary>
      public DefaultBrimetoMultiTrackMachineControlTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                                          WorkingMode initialWorkingMode,
                                                          IEnumerable<int> supportedTargetIds, int initialTargetId) :
                                                                                                                      base(
                                                                                                                           supportedWorkingModes,
                                                                                                                           initialWorkingMode
                                                                                                                           ,
                                                                                                                           supportedTargetIds,
                                                                                                                           initialTargetId,
                                                                                                                           TargetType.
                                                                                                                              BrimetoMultiTrackMachineControlTarget
                                                                                                                          ) {}
   }
}
