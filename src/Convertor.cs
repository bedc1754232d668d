using System;

namespace MELDADEX.RMSPOP.Common
{
    public class Convertor
    {
        /// <summary>
        /// 지정되지 않은 생성자는 인스턴스화를 방지합니다.
        /// </summary>
        private Convertor()
        {
        }

        /// <summary>
        /// 문자를 숫자로 형변환합니다.
        /// </summary>
        /// <param name="val">문자</param>
        /// <returns>int형식의 숫자를 반환합니다. 변환할 수 없으면 0을 반환합니다.</returns>        
        public static int TextToNumber(string val)
        {
            if (val == null || val == String.Empty)
                return 0;
            int result = 0;
            try
            {
                // Text that is not an integer, such as "12.5", or that lies outside the int range
                // throws here. That exception is swallowed, so the method returns 0.
                result = Convert.ToInt32(val);
            }
            catch
            {
            }
            return result;
        }
    }
}
