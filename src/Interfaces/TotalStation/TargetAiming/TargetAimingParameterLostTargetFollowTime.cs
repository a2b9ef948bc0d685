/*
 * Holds a lost-target follow time in seconds for target aiming, together with the range it may
 * take. The minimum and maximum are fixed at construction. They guard every later assignment of
 * the value, which throws ArgumentOutOfRangeException when it falls outside that inclusive range.
 * The one-argument constructor builds a range of a single point, so the value can never be changed
 * to anything else.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.TargetAiming
{
   public class TargetAimingParameterLostTargetFollowTime : ITargetAimingParameterLostTargetFollowTime
   {
      private double m_LostTargetFollowTime;
      private double m_LostTargetFollowTimeMinimum;
      private double m_LostTargetFollowTimeMaximum;

      /// <summary>
      ///    Initializes a new instance of TargetAimingParameterLostTargetFollowTime.
      /// </summary>
      /// <param name="lostTargetFollowTimeMinimum">Minimal lost target follow time in sec.</param>
      /// <param name="lostTargetFollowTimeMaximum">Maximum lost target follow time in sec.</param>
      public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTimeMinimum, double lostTargetFollowTimeMaximum)
      {
         // Both bounds must be stored before the value is assigned, because the setter compares
         // against them. The starting value is the minimum: with a range of 2 to 10 it starts at
         // 2. If the minimum is above the maximum, this assignment throws because the minimum
         // exceeds the maximum.
         this.LostTargetFollowTimeMinimum = lostTargetFollowTimeMinimum;
         this.LostTargetFollowTimeMaximum = lostTargetFollowTimeMaximum;
         this.LostTargetFollowTime = lostTargetFollowTimeMinimum;
      }

      /// <summary>
      ///    Initializes a new instance of TargetAimingParameterLostTargetFollowTime.
      /// </summary>
      /// <param name="lostTargetFollowTime">Lost target follow time in sec.</param>
      public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTime)
         : this(lostTargetFollowTime, lostTargetFollowTime)
      {
         // This repeats what the chained constructor already set. For example, passing 5 makes the
         // minimum, the maximum and the value all 5, so a later assignment of 6 or 4 throws.
         this.LostTargetFollowTime = lostTargetFollowTime;
      }

      #region Properties

      public TargetAimingParameterType Type
      {
         get { return TargetAimingParameterType.LostTargetFollowTime; }
      }

      public double LostTargetFollowTime
      {
         get { return this.m_LostTargetFollowTime; }
         set
         {
            // Both bounds are inclusive. With a range of 2 to 10 s, an assignment of 10 passes,
            // 10.5 throws here, and 1.5 passes this check but throws at the next one.
            if (value > this.LostTargetFollowTimeMaximum)
            {
               throw new ArgumentOutOfRangeException("value", String.Format(
                                                                            "Value ({0} s) must not be bigger than LostTargetFollowTimeMaximum maximum ({1} s).",
                                                                            value, this.LostTargetFollowTimeMaximum));
            }
            if (value < this.LostTargetFollowTimeMinimum)
            {
               throw new ArgumentOutOfRangeException("value", String.Format(
                                                                            "Value ({0} s) must not be smaller than LostTargetFollowTimeMinimum minimum ({1} s).",
                                                                            value, this.LostTargetFollowTimeMinimum));
            }
            this.m_LostTargetFollowTime = value;
         }
      }

      public double LostTargetFollowTimeMinimum
      {
         get { return this.m_LostTargetFollowTimeMinimum; }
         private set { this.m_LostTargetFollowTimeMinimum = value; }
      }

      public double LostTargetFollowTimeMaximum
      {
         get { return this.m_LostTargetFollowTimeMaximum; }
         private set { this.m_LostTargetFollowTimeMaximum = value; }
      }

      #endregion Properties
   }
}
