namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// 날짜 정보를 담는 클래스
    /// </summary>
    public class DateDetail
    {
        public DateDetail()
        {
        }
        
        /// <summary>
        /// 일(DAY)
        /// </summary>
        int days = 0;
        public int Days
        {
            get { return days; }
            set { days = value; }
        }

        /// <summary>
        /// 월(MONTH)
        /// </summary>
        int months = 0;
        public int Months
        {
            get { return months; }
            set { months = value; }
        }

        /// <summary>
        /// 년(YEAR)
        /// </summary>
        int years = 0;
        public int Years
        {
            get { return years; }
            set { years = value; }
        }


        /// <summary>
        /// 총 일수 
        /// </summary>
        int totalDays = 0;
        public int TotalDays
        {
            get { return totalDays; }
            set { totalDays = value; }
        }

        /// <summary>
        /// 나이(AGE)
        /// </summary>
        decimal age = 0;
        public decimal Age
        {
            get { return age; }
            set { age = value; }
        }
    }
}
