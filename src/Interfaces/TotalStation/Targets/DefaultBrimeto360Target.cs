/*
 * Describes a 360 target that adds a check-ID mode, chosen from a fixed supported set, to the
 * prism-ID target. The constructor passes the working modes, the target IDs and the matching
 * TargetType value to DefaultPrismIdTarget. It then keeps the array of supported modes and sets
 * the initial mode through the validating property. Any mode outside the supported set is rejected
 * with ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
   public class DefaultBrimeto360Target : DefaultPrismIdTarget, IBrimeto360Target
   {
      private readonly Brimeto360CheckIdMode[] m_SupportedCheckIdModes;
      private Brimeto360CheckIdMode m_CheckIdMode;

      public DefaultBrimeto360Target(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode,
                                     IEnumerable<int> supportedTargetIds, int initialTargetId,
                                     Brimeto360CheckIdMode[] supportedCheckIdModes, Brimeto360CheckIdMode initialCheckIdMode) :
                                                                                                                               base(
                                                                                                                                    supportedWorkingModes,
                                                                                                                                    initialWorkingMode,
                                                                                                                                    supportedTargetIds,
                                                                                                                                    initialTargetId,
                                                                                                                                    TargetType.Brimeto360Target
                                                                                                                                   )
      {
         // The array must be stored before CheckIdMode is set, because the setter searches it. An
         // initial mode that is not in the array makes the constructor throw, and a null array
         // makes Contains throw.
         this.m_SupportedCheckIdModes = supportedCheckIdModes;
         this.CheckIdMode = initialCheckIdMode;
      }

      #region IBrimeto360Target member

      public Brimeto360CheckIdMode CheckIdMode
      {
         get { return this.m_CheckIdMode; }
         set
         {
            if (!this.m_SupportedCheckIdModes.Contains(value))
            {
               throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
            }

            this.m_CheckIdMode = value;
         }
      }

      public IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
      {
         // Returns the array reference kept from the constructor, so this list matches exactly
         // what the CheckIdMode setter accepts.
         return this.m_SupportedCheckIdModes;
      }

      #endregion IBrimeto360Target member
   }
}
