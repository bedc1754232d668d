/*
 * Reads the embedded CountryData.json resource as text and deserializes it with Json.NET into a
 * CountryData object, whose JSON property names map to Countries, Country and States.
 */
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;

namespace MELDADEX.RMSPOP.Common
{

    public static class CountryHelper
    {
        public static CountryData GetCountryData()
        {



            try
            {
                var json = GetCountryJson("CountryData.json");


                return JsonConvert.DeserializeObject<CountryData>(json);

     

            }
            catch (Exception)
            {
                // Any failure, such as a missing resource or malformed JSON, yields null, so
                // callers must check for null.
                return null;
            }

        }

        /// <summary>
        /// 내장된 리소스에서 json 파일 문자열 가져오기
        /// </summary>
        /// <param name="jsonFileName"></param>
        /// <returns></returns>
        public static string GetCountryJson(string jsonFileName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // The resource name is this class's namespace plus the file name, for example
            // MELDADEX.RMSPOP.Common.CountryData.json, so the file must be embedded under that
            // name.
            string resourceName = typeof(CountryHelper).Namespace + "." + jsonFileName;

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                // A missing resource comes back as null, and this throws instead.
                if (stream == null)
                    throw new ArgumentException("Missing resource " + resourceName);

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
