/*
 * Checks the c_standart helpers with xUnit against fixed inputs: splitting, Unix time, MD5 hex
 * digests, stream, list and byte conversions, and saving and loading files in UTF-8 and the
 * default encoding. The dialog test answers the box itself, using a timer that clicks a button
 * found by its text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SyroZa
{
    public class c_standart_Tests
    {
        private c_standart std = new c_standart(new Form());

        [Fact]
        public void EncXXI_keeps_empty_pieces()
        {
            // The empty piece between the two adjacent separators is kept, so "a;b;;c" with three
            // separators yields four pieces.
            Assert.Equal(new[] { "a", "b", "", "c" }, std.EncXXI("a;b;;c", ';'));
        }

        [Fact]
        public void Unix_time_is_now()
        {
            // Reading the clock before and after both calls brackets them, so the checks hold even
            // if a second boundary passes in between.
            long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            int unix = std.get_UNIX_INT32();
            string text = std.get_UNIX_STRING();
            long after = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.InRange(unix, before, after);
            Assert.InRange(long.Parse(text), before, after);
        }

        [Fact]
        public void MD5_hex_digest_in_both_cases()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", std.get_MD5_Lowercase("abc"));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", std.get_MD5_Uppercase("abc"));
        }

        [Fact]
        public void ExtractApplicationPathExename_is_the_library_file()
        {
            string s = std.ExtractApplicationPathExename();
            Assert.Equal("SyroZa.dll", Path.GetFileName(s));
            Assert.True(File.Exists(s));
        }

        [Fact]
        public void MemoryStream_is_read_from_its_position()
        {
            MemoryStream ms = new MemoryStream();
            // Five Cyrillic letters take two UTF-8 bytes each, giving 10 bytes, and writing leaves
            // Position at the end.
            ms.Write(Encoding.UTF8.GetBytes("текст"), 0, 10);
            // Nothing follows the current position, so the result is empty; only after rewinding
            // is the text read.
            Assert.Equal("", std.convert_MemoryStream_to_String(ms));
            ms.Position = 0;
            Assert.Equal("текст", std.convert_MemoryStream_to_String(ms));
        }

        [Fact]
        public void ListArray_is_joined_without_trailing_newline()
        {
            // Items are joined with "\n" and no newline follows the last item; an empty list gives
            // an empty string.
            Assert.Equal("a\nb", std.convert_ListArray_to_String(new List<string> { "a", "b" }));
            Assert.Equal("", std.convert_ListArray_to_String(new List<string>()));
        }

        [Fact]
        public void String_and_Byte_convert_both_ways()
        {
            byte[] Byte = std.convert_String_to_Byte("abc");
            Assert.Equal(new byte[] { 97, 98, 99 }, Byte);
            Assert.Equal("abc", std.convert_Byte_to_String(Byte));
        }

        [Fact]
        public void MessageBox_is_true_for_Yes_and_false_for_No()
        {
            Assert.True(Answer("Yes"));
            Assert.False(Answer("No"));
        }

        //Clicks the dialog's button once it is open
        private bool Answer(string button)
        {
            // Ticks every 100 ms until a button with the wanted text shows up on an open form.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    foreach (Control c in form.Controls)
                        if (c is Button && c.Text == button)
                        {
                            // Stopping before the click keeps later ticks from clicking again once
                            // the dialog has closed.
                            timer.Stop();
                            ((Button)c).PerformClick();
                            return;
                        }
            };
            timer.Start();
            // Blocks until the timer's click closes the dialog; if no matching button ever
            // appears, the test never returns.
            return std.MessageBox("Caption", "Message");
        }

        [Fact]
        public void UTF8_file_is_saved_and_loaded_by_lines()
        {
            string file = Path.GetTempFileName();
            std.SaveToFile_UTF8("да\r\nнет", file);
            // The file holds exactly the UTF-8 bytes of the text, with no byte order mark and the
            // CR LF kept as given.
            Assert.Equal(Encoding.UTF8.GetBytes("да\r\nнет"), File.ReadAllBytes(file));
            // Loading as one string rejoins lines with "\n" and adds one after the last, so CR LF
            // becomes "\n".
            Assert.Equal("да\nнет\n", std.LoadFromFile_S(file));
            Assert.Equal(new List<string> { "да", "нет" }, std.LoadFromFile_L(file));
        }

        [Fact]
        public void Default_encoding_file_is_saved_and_loaded_by_lines()
        {
            string file = Path.GetTempFileName();
            std.SaveToFile_DEFAULT("a\r\nb", file);
            // The text is written one byte per character, with the CR LF kept and no preamble.
            Assert.Equal(new byte[] { 97, 13, 10, 98 }, File.ReadAllBytes(file));
            Assert.Equal("a\nb\n", std.LoadFromFile_S_ENCDEF(file));
            Assert.Equal(new List<string> { "a", "b" }, std.LoadFromFile_L_ENCDEF(file));
        }
    }
}
