/*
 * Defines the multi-track passive target as a DefaultPrismAdvancedTarget without target IDs. Only
 * the supported and initial working modes are forwarded, the type is fixed to the matching
 * TargetType value, and no members are added.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
   public class DefaultBrimetoMultiTrackPassiveTarget : DefaultPrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget
   {
      public DefaultBrimetoMultiTrackPassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                                   WorkingMode initialWorkingMode) :
                                                                                    base(supportedWorkingModes, initialWorkingMode,
                                                                                         TargetType.
                                                                                            BrimetoMultiTrackPassiveTarget) {}
   }
}
