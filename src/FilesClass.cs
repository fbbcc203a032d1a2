/*
 * A plain holder for one file entry: a FileInfo that stays null until set, a number string that
 * starts at "1", and a status string initialised from a decoded value. None of the setters check
 * their input.
 */
using System;

namespace WebGarnetra
{ public class FilesClass
    {
        private String str = WebContext.DecodeStringB(946443804);
        private String num="1";
        private System.IO.FileInfo info = null;

        public FilesClass()
        {

        }

        public String PropNumber
        {
            get
            {
                return num;
            }
            set
            {
                num = value;
            }
        }

        public System.IO.FileInfo PropFileName
        {
            get
            {
                return info;
            }
            set
            {
                info = value;
            }
        }

        public String PropStatus
        {
            get
            {
                return str;
            }
            set
            {
                str = value;
            }
        }

    }
}
