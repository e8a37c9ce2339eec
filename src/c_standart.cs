using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SyroZa
{
    /// <summary>
    /// Summary description for c_standart
    /// </summary>
    public class c_standart
    {
        //CLR Form
        private Form f;

        public c_standart(Form _f)
        {
            f = _f;
        }
        public string[] EncXXI(string data, char sharp)
        {
            string[] entity = data.Split(sharp);
            return entity;
        }
        #region CRYPTOGRAPHY (NEW)
        //Convertation of Unix Time
        public int get_UNIX_INT32()
        {
            // Seconds since 1970-01-01 UTC, truncated toward zero by the int cast; the double fits
            // an int only until early 2038, after which the cast no longer yields a correct count.
            int unix_INT32 = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
            return unix_INT32;
        }

        public string get_UNIX_STRING()
        {
            // Same value as get_UNIX_INT32, returned as decimal text.
            int unix_INT32 = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
            return unix_INT32.ToString();
        }
        //Хэш функция для строк
        public string get_MD5_Lowercase(string source)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                string hash = GetMd5Hash(md5Hash, source);
                return hash.ToLower();
            }
        }

        public string get_MD5_Uppercase(string source)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                // Hash an input string and save it to hash
                string hash = GetMd5Hash(md5Hash, source);
                // Do uppercase as needed
                return hash.ToUpper();
            }
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the input, so the same text always gives the same 32-character
        /// hex digest; a null input throws.
        /// </summary>
        static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // Convert the input string to a byte array and compute the hash.
            var data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            // Create a new Stringbuilder to collect the bytes and create a string.
            var sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data and format each one as hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two lowercase hex digits, e.g. 10 becomes "0a", which
                // keeps the digest at a fixed length of 32.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
        #endregion
        #region COMMON_HEADER + (EXTRACT.cs,CONVERT ARRAY,MSGBOX) 18.08.2017
        /*Получение расположения файла с пометкой EXE*/
        public string ExtractApplicationPathExename()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().Location;
        }
        /*Методы конвертации данных*/
        public string convert_MemoryStream_to_String(MemoryStream ms)
        {
            // Reads from the stream's current position, so a stream just written to must be
            // rewound first or the result is empty.
            StreamReader sr = new StreamReader(ms);
            string str = sr.ReadToEnd();
            return str;
        }
        public string convert_ListArray_to_String(List<string> Array)
        {
            string Str = "";
            for (int i = 0; i < Array.Count; i++)
            {
                Str += Array[i];
                // Joins with "\n" between items only, with no trailing newline; an empty list
                // gives "".
                if (i + 1 < Array.Count) Str += "\n";
            }
            return Str;
        }
        public byte[] convert_String_to_Byte(string data)
        {
            byte[] Byte;
            // Encoding.Default is the system ANSI code page, so characters outside it are replaced
            // and the bytes differ between machines.
            Byte = Encoding.Default.GetBytes(data);
            return Byte;
        }
        public string convert_Byte_to_String(byte[] Byte)
        {
            return Encoding.Default.GetString(Byte);
        }
        /*Метод вызова диалогового окна*/
        public bool MessageBox(string Caption, string Message)
        {
            bool result = false;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            // Message comes first in Show, so the parameters are swapped here to match this
            // method's order.
            DialogResult response = System.Windows.Forms.MessageBox.Show(Message, Caption, buttons);
            if (response == DialogResult.Yes) //Click on the Yes button - The method will return true
            {
                result = true;
            }
            return result;
        }
        #endregion
        #region Работа с файлами (LOAD/SAVE) + ENCODING
        /*UTF-8*/
        public string LoadFromFile_S(string file)
        {
            string data = "";
            var str = File.ReadAllLines(file);
            // Every line, including the last, gets "\n", so the result always ends in "\n" unless
            // the file is empty; CRLF endings become "\n".
            for (int i = 0; i < str.Length; i++) data += str[i] + "\n";
            return data;
        }
        public List<string> LoadFromFile_L(string file)
        {
            List<string> Array = new List<string>();
            var str = File.ReadAllLines(file);
            for (int i = 0; i < str.Length; ++i) Array.Add(str[i]);
            return Array;
        }
        public void SaveToFile_UTF8(string data, string file)
        {
            byte[] buf;
            buf = Encoding.UTF8.GetBytes(data);
            File.WriteAllBytes(file, buf);
        }
        /*DEFAULT*/
        public string LoadFromFile_S_ENCDEF(string file)
        {
            string data = "";
            // Reads with the system code page, so a file saved by SaveToFile_UTF8 reads back
            // correctly only if it is plain ASCII.
            var str = File.ReadAllLines(file, Encoding.Default);
            for (int i = 0; i < str.Length; i++) data += str[i] + "\n";
            return data;
        }
        public List<string> LoadFromFile_L_ENCDEF(string file)
        {
            List<string> Array = new List<string>();
            var str = File.ReadAllLines(file, Encoding.Default);
            for (int i = 0; i < str.Length; ++i) Array.Add(str[i]);
            return Array;
        }
        public void SaveToFile_DEFAULT(string data, string file)
        {
            byte[] buf;
            buf = Encoding.Default.GetBytes(data);
            File.WriteAllBytes(file, buf);
        }
        #endregion
    }
}
