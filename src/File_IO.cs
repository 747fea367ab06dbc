/*
 * Reads setting files from the application's startup folder, either as plain UTF-8 text or in an
 * encoded form with a 5-byte UTF-8 header, an XOR-masked body and a trailing checksum byte.
 * Load_File supplies the raw bytes to both public loaders, which wrap the result in File_Object as
 * a header plus text. The encoded path unmasks the body with random_code, which repeats every 100
 * bytes. It then compares the low byte of the body sum with the unmasked last byte and throws
 * CheckSumDisagreementException on a mismatch.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace service_tool
{
    /// <summary>
    /// CheckSum Exception
    /// </summary>
    class CheckSumDisagreementException : Exception
    {
        public CheckSumDisagreementException()
            : base()
        { }

        public CheckSumDisagreementException(string message)
            : base(message)
        { }

        public CheckSumDisagreementException(string message, Exception inner)
            : base(message, inner)
        { }
    }


    /// <summary>
    /// File Object Class
    /// </summary>
    public class File_Object
    {
        /// <summary>
        /// Pairs a file header with its decoded text; files loaded without encoding get an empty
        /// header.
        /// </summary>
        public File_Object(string header, string data)
        {
            FileHeader = header;
            Data = data;
        }
        public string FileHeader { get; private set; }
        public string Data { get; private set; }
    }


	
	/// <summary>
	/// File_IO Class
	/// </summary>
	public class File_IO
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public File_IO()
        {
        }

        /// <summary>
        /// Executed file path
        /// </summary>
        /// <returns></returns>
        public static string ExecuteFilePath()
        {
			// Appends a backslash so callers can concatenate a bare file name onto the startup
			// folder.
			return Application.StartupPath + "\\";
        }


		
		/// <summary>
		/// load file
		/// </summary>
		/// <param name="file_name"></param>
		/// <returns>contents in file</returns>
		private byte[] Load_File(string file_name)
		{
            // The file name is resolved relative to the executable's folder, not the current
            // directory.
            FileInfo oFileInfo = new FileInfo(ExecuteFilePath() + file_name);

            //file check
            if (oFileInfo.Exists == false)
            {
                //file not found
                throw new DriveNotFoundException("Setting file not found.");
            }
            //file size
            int file_size = (int)oFileInfo.Length;
			byte[] result_buffer = new byte[file_size];

			FileStream oStream = oFileInfo.OpenRead();
            oStream.Read(result_buffer, 0, file_size);
            oStream.Dispose();
            return result_buffer;
        }

        /// <summary>
        /// load text from file
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns>contents in file</returns>
        public File_Object Load_From_File(string file_name)
        {
            byte[] oBytes;
            
            try
            {
                oBytes = Load_File(file_name);
            }
            catch
            {
                // Rethrows unchanged, so a missing file reaches the caller as
                // DriveNotFoundException.
                throw;
            }
            // Plain files carry no header, so the header is empty and all bytes decode as UTF-8
            // text.
            return new File_Object("", Encoding.UTF8.GetString(oBytes));
        }


        /// <summary>
        /// load text from encrypted file
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns>header and decrypted contents in file</returns>
        public File_Object Load_From_File_With_Crypt(string file_name)
        {
            byte[] oBytes;

            try
            {
                oBytes = Load_File(file_name);
            }
            catch
            {
                throw;
            }


            string file_header;
            byte[] header_bytes = new Byte[5]; //5byte UTF-8
            byte[] body_bytes;
            if (oBytes.Length >= header_bytes.Length)
            {
                //inclode header
                Buffer.BlockCopy(oBytes, 0, header_bytes, 0, header_bytes.Length);
                file_header = Encoding.UTF8.GetString(header_bytes);
                // The body excludes the 5 header bytes and the final checksum byte; a 20-byte file
                // gives a 14-byte body starting at offset 5.
                body_bytes = new Byte[oBytes.Length - header_bytes.Length - 1];
                Buffer.BlockCopy(oBytes, header_bytes.Length, body_bytes, 0, body_bytes.Length);
            }
            else
            {
                //excluded header
                file_header = "";
                // Files shorter than the header are treated as body plus checksum, with an empty
                // header.
                body_bytes = new Byte[oBytes.Length - 1];
                Buffer.BlockCopy(oBytes, 0, body_bytes, 0, body_bytes.Length);
            }


            //decrypt
            for (int i = 0; i < body_bytes.Length; i++)
            {
                // Each body byte is XORed with random_code at its body position modulo 100, so the
                // mask repeats every 100 bytes and is counted from the body start, not the file
                // start.
                body_bytes[i] = (byte)(body_bytes[i] ^ random_code[i % 100]);
            }

            //get last
            int file_length = oBytes.Length;
            byte stored_checksum = oBytes[file_length - 1];
            // The checksum byte is masked with the random_code entry at the body length modulo
            // 100, the position just after the body.
            stored_checksum = (byte)(stored_checksum ^ random_code[body_bytes.Length % 100]);

            //check sum
            int sum = 0;
            for (int i = 0; i < body_bytes.Length;i++)
            {
                sum += body_bytes[i];
            }
            // Only the low 8 bits of the sum are compared; body bytes 200 and 100 sum to 300,
            // whose low byte 44 must equal the unmasked checksum.
            if ((byte)sum != stored_checksum)
            {
                throw new CheckSumDisagreementException("Checksum disagreement.");
            }

            return new File_Object(file_header, Encoding.UTF8.GetString(body_bytes));
        }

        /// <summary>
        /// random code for file (placeholder: 100 key bytes)
        /// </summary>
        byte[] random_code = new byte[100];
	}
}
