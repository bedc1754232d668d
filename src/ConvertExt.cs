using System;

namespace MELDADEX.RMSPOP.Common
{
    public static class ConvertExt
    {
        # region Object <-> Class

        /// <summary>
        /// 객체를 지정한 형식의 클래스로 변환합니다.
        /// </summary>
        /// <typeparam name="T">반환할 클래스 형식입니다.</typeparam>
        /// <param name="val">변환할 객체입니다.</param>
        /// <returns>변환된 클래스를 반환합니다.</returns>
        public static T ObjectToClass<T>(object val) where T : class
        {
            // A val that is not a T is rejected the same way as null.
            var conval = val as T;
            if (conval == null)
                throw new ArgumentNullException("value");
            return conval;
        }

        # endregion
    
        # region Object <-> Enum

        /// <summary>
        /// 객체를 지정한 형식의 열거형으로 형변환합니다.
        /// </summary>
        /// <typeparam name="T">변환할 열거형의 형식입니다.</typeparam>
        /// <param name="val">변환할 객체입니다.</param>
        /// <returns>변환된 열거형을 반환합니다.</returns>
        public static T ObjectToEnum<T>(object val) where T : struct
        {
            Type t = typeof(T);
            CheckEnumType(t);            
            if (val == null)
                throw new ArgumentNullException("value");            
            // The value is converted to the enum's underlying type first, so for an int-backed
            // enum the string "2" and the long 2L both become 2. A failed conversion throws
            // FormatException, InvalidCastException or OverflowException.
            object num = Convert.ChangeType(val, Enum.GetUnderlyingType(t));
            // IsDefined only accepts single declared values, so a combination of flags such as 3
            // from 1|2 is rejected unless 3 is itself a member.
            if (!Enum.IsDefined(t, num))
                throw new ArgumentOutOfRangeException();
            return (T)Enum.ToObject(t, num);                
        }

        /// <summary>
        /// 객체를 지정한 형식의 열거형으로 형변환합니다.
        /// </summary>
        /// <typeparam name="T">변환할 열거형의 형식입니다.</typeparam>
        /// <param name="val">변환할 객체입니다.</param>
        /// <param name="defval">지정한 형식의 열거형에 대한 기본값입니다.</param>
        /// <returns>변환된 열거형을 반환합니다.</returns>
        public static T ObjectToEnum<T>(object val, T defval) where T : struct
        {
            Type t = typeof(T);
            CheckEnumType(t);
            if (val == null)        
                return defval;
            // The default covers only null and undefined values. A failed conversion still throws
            // here.
            object num = Convert.ChangeType(val, Enum.GetUnderlyingType(t));
            if (!Enum.IsDefined(t, num))
                return defval;
            return (T)Enum.ToObject(t, num);
        }

        /// <summary>
        /// 객체를 지정한 형식의 열거형으로 형변환합니다.
        /// </summary>
        /// <param name="val">변환할 객체입니다.</param>
        /// <param name="type">변환할 열거형의 형식입니다.</param>
        /// <returns>변환된 열거형을 반환합니다.</returns>
        public static object ObjectToEnum(object val, Type type)
        {            
            CheckEnumType(type);
            if (val == null)
                throw new ArgumentNullException("value");
            object num = Convert.ChangeType(val, Enum.GetUnderlyingType(type));
            if (!Enum.IsDefined(type, num))
                throw new ArgumentOutOfRangeException();
            return Enum.ToObject(type, num);
        }

        /// <summary>
        /// 객체를 지정한 형식의 열거형으로 형변환합니다.
        /// </summary>
        /// <param name="val">변환할 객체입니다.</param>
        /// <param name="type">변환할 열거형의 형식입니다.</param>
        /// <param name="defval">지정한 형식의 열거형에 대한 기본값입니다.</param>
        /// <returns>변환된 열거형을 반환합니다.</returns>
        public static object ObjectToEnum(object val, Type type, object defval)
        {
            CheckEnumType(type);
            if (val == null)
                return defval;
            object num = Convert.ChangeType(val, Enum.GetUnderlyingType(type));
            if (!Enum.IsDefined(type, num))
                return defval;
            return Enum.ToObject(type, num);
        }

        /// <summary>
        /// 문자를 지정한 형식의 열거형으로 형변환합니다.
        /// </summary>
        /// <typeparam name="T">변환할 열거형의 형식입니다.</typeparam>
        /// <param name="val">변환할 문자열입니다.</param>
        /// <returns>변환된 열거형을 반환합니다.</returns>        
        public static T TextToEnum<T>(string val) where T : struct
        {
            Type t = typeof(T);
            CheckEnumType(t);
            if (String.IsNullOrEmpty(val))
                throw new ArgumentNullException("value");
            // Enum.Parse would also accept numeric text such as "1" and comma lists such as "A,
            // B". This check allows only a single member name, in any case.
            if (!IsNameOf(t, val))
                throw new ArgumentOutOfRangeException();
            return (T)Enum.Parse(t, val, true);            
        }

        /// <summary>
        /// 문자를 지정한 형식의 열거형으로 형변환합니다.
        /// </summary>
        /// <typeparam name="T">변환할 열거형의 형식입니다.</typeparam>
        /// <param name="val">변환할 문자열입니다.</param>
        /// <param name="defval">지정한 형식의 열거형에 대한 기본값입니다.</param>
        /// <returns>변환된 열거형을 반환합니다.</returns>     
        public static T TextToEnum<T>(string val, T defval) where T : struct
        {
            Type t = typeof(T);
            CheckEnumType(t);
            if (String.IsNullOrEmpty(val))
                return defval;
            // Numeric text or a comma list falls back to defval instead of parsing.
            if (!IsNameOf(t, val))
                return defval;
            return (T)Enum.Parse(t, val, true);            
        }

        /// <summary>
        /// True when val names a member of the enum type t in any letter case, as Enum.Parse with
        /// ignoreCase accepts it.
        /// </summary>
        private static bool IsNameOf(Type t, string val)
        {
            return Array.Exists(Enum.GetNames(t), name => string.Equals(name, val, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 열거형을 기본값으로 형변환합니다.
        /// </summary>        
        /// <param name="val">변환할 열거형입니다.</param>        
        /// <returns>변환된 기본형을 반환합니다.</returns>        
        public static object EnumToObject(object val)
        {
            if (val == null)
                throw new ArgumentNullException("value");            

            Type t = val.GetType();
            CheckEnumType(t);
            // For example, a member backed by the value 2 returns the int 2, boxed.
            return Convert.ChangeType(val, Enum.GetUnderlyingType(t));
        }

        /// <summary>
        /// 열거형을 문자로 형변환합니다.
        /// </summary>        
        /// <param name="val">변환할 열거형입니다.</param>
        /// <returns>변환된 문자를 반환합니다.</returns>        
        public static string EnumToText(object val)
        {
            if (val == null)
                throw new ArgumentNullException("value");

            Type t = val.GetType();
            CheckEnumType(t);
            return val.ToString();            
        }

        /// <summary>
        /// 주어진 형식이 열거형 형식인지 확인합니다.
        /// </summary>
        /// <param name="type">대상을 확인할 형식입니다.</param>
        public static void CheckEnumType(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            // Only types whose direct base is Enum pass.
            if (!type.BaseType.Equals(typeof(Enum)))
                throw new ArgumentException();
        }

        # endregion
    }
}
