/*
 * Holds the three angles of an absolute-angle search parameter: a horizontal start angle, a
 * horizontal stop angle and one vertical angle. The constructor stores them as given. The virtual
 * properties let callers or subclasses read and replace each angle, and nothing checks their range
 * or the order of start and stop. Type always reports SearchParameterType.AbsoluteAngles.
 */
using System;
using Brimeto.Ssi.Interfaces.TotalStation.Search;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search
{
   public class SearchParameterAbsoluteAngles : ISearchParameterAbsoluteAngles
   {
      private double m_HorizontalStartAngle;
      private double m_HorizontalStopAngle;
      private double m_VerticalAngle;

      public SearchParameterAbsoluteAngles(double horizontalStartAngle, double horizontalStopAngle, double verticalAngle)
      {
         this.m_VerticalAngle = verticalAngle;
         this.m_HorizontalStartAngle = horizontalStartAngle;
         this.m_HorizontalStopAngle = horizontalStopAngle;
      }

      #region ISearchParameterAbsoluteAngles member

      /// <summary>
      /// Type is fixed for the class, so a consumer can switch on it before casting to
      /// ISearchParameterAbsoluteAngles.
      /// </summary>
      public SearchParameterType Type
      {
         get { return SearchParameterType.AbsoluteAngles; }
      }

      public virtual double HorizontalStartAngle
      {
         get { return this.m_HorizontalStartAngle; }
         set { this.m_HorizontalStartAngle = value; }
      }

      public virtual double HorizontalStopAngle
      {
         get { return this.m_HorizontalStopAngle; }
         set { this.m_HorizontalStopAngle = value; }
      }

      public virtual double VerticalAngle
      {
         get { return this.m_VerticalAngle; }
         set { this.m_VerticalAngle = value; }
      }

      #endregion ISearchParameterAbsoluteAngles member
   }
}
