/*
 * Describes a multi-track target that adds a check-ID mode, chosen from a supported set, to the
 * prism-ID target. The constructor passes the working modes, the target IDs and the matching
 * TargetType value to DefaultPrismIdTarget. It then keeps the supported modes and sets the initial
 * mode through the validating property, which rejects any mode outside the set with
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
   public class DefaultBrimetoMultiTrackTarget : DefaultPrismIdTarget, IBrimetoMultiTrackTarget
   {
      private readonly IEnumerable<BrimetoMultiTrackCheckIdMode> m_SupportedCheckIdModes;
      private BrimetoMultiTrackCheckIdMode m_CheckIdMode;

      public DefaultBrimetoMultiTrackTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode,
                                            IEnumerable<int> supportedTargetIds, int initialTargetId,
                                            IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes,
                                            BrimetoMultiTrackCheckIdMode initialCheckIdMode) :
                                                                                               base(
                                                                                                    supportedWorkingModes,
                                                                                                    initialWorkingMode,
                                                                                                    supportedTargetIds,
                                                                                                    initialTargetId,
                                                                                                    TargetType.
                                                                                                       BrimetoMultiTrackTarget
                                                                                                   )
      {
         // The caller's sequence is kept as is, not copied into an array, so each CheckIdMode
         // assignment enumerates it again through Contains. It must be stored before the initial
         // mode is set, or the setter would search a null sequence and throw.
         this.m_SupportedCheckIdModes = supportedCheckIdModes;
         this.CheckIdMode = initialCheckIdMode;
      }

      #region IBrimetoMultiTrackTarget member

      public BrimetoMultiTrackCheckIdMode CheckIdMode
      {
         get { return this.m_CheckIdMode; }
         set
         {
            // Contains walks the stored sequence on every assignment, so a lazily evaluated
            // sequence is evaluated again each time a mode is set.
            if (!this.m_SupportedCheckIdModes.Contains(value))
            {
               throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
            }

            this.m_CheckIdMode = value;
         }
      }

      public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
      {
         // Hands back the stored sequence itself, so its contents are exactly what the CheckIdMode
         // setter checks against.
         return this.m_SupportedCheckIdModes;
      }

      #endregion IBrimetoMultiTrackTarget member
   }
}
