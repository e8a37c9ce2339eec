/*
 * Runs the c_standart helpers once on command-line input and prints each result as "name: value".
 * The first argument is the text and the first character of the second is the separator. The third
 * is a file path that is written and read back twice, first in UTF-8 and then in the default
 * encoding.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SyroZa
{
    /*Пример: текст, разделитель и путь к файлу из командной строки*/
    static class Program
    {
        static void Main(string[] args)
        {
            c_standart std = new c_standart(new Form());
            // Fewer than three arguments, or an empty second argument, end the run with an index
            // exception before anything prints.
            string text = args[0];
            string file = args[2];
            string[] entity = std.EncXXI(text, args[1][0]);
            Print("EncXXI", string.Join(" | ", entity));
            Print("get_UNIX_INT32", std.get_UNIX_INT32());
            Print("get_UNIX_STRING", std.get_UNIX_STRING());
            Print("get_MD5_Lowercase", std.get_MD5_Lowercase(text));
            Print("get_MD5_Uppercase", std.get_MD5_Uppercase(text));
            Print("ExtractApplicationPathExename", std.ExtractApplicationPathExename());
            // The new stream starts at position zero, so the whole text is read back.
            Print("convert_MemoryStream_to_String", std.convert_MemoryStream_to_String(new MemoryStream(Encoding.UTF8.GetBytes(text))));
            // The split pieces are joined back into one newline-separated text, which both saves
            // below write to the file.
            string data = std.convert_ListArray_to_String(entity.ToList());
            Print("convert_ListArray_to_String", data);
            byte[] Byte = std.convert_String_to_Byte(text);
            Print("convert_String_to_Byte", BitConverter.ToString(Byte));
            Print("convert_Byte_to_String", std.convert_Byte_to_String(Byte));
            std.SaveToFile_UTF8(data, file);
            Print("SaveToFile_UTF8 + LoadFromFile_S", std.LoadFromFile_S(file));
            Print("LoadFromFile_L", string.Join(" | ", std.LoadFromFile_L(file)));
            // This overwrites the UTF-8 copy in the same file, so the next two reads see only the
            // default-encoded text.
            std.SaveToFile_DEFAULT(data, file);
            Print("SaveToFile_DEFAULT + LoadFromFile_S_ENCDEF", std.LoadFromFile_S_ENCDEF(file));
            Print("LoadFromFile_L_ENCDEF", string.Join(" | ", std.LoadFromFile_L_ENCDEF(file)));
            // Blocks until the user answers the dialog, then prints True for Yes and False for No.
            Print("MessageBox", std.MessageBox("SyroZa", "Yes or No?"));
        }

        static void Print(string job, object result)
        {
            Console.WriteLine(job + ": " + result);
        }
    }
}
