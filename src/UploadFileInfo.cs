/*
 * Holds a file's name, size, numeric status and contents, stored as a list of byte arrays, all as
 * plain settable properties with no checks or derived values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace WebGarnetra
{
    public partial class UploadFileInfo
    {

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int _Size;

        public int Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        private int _Status;
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        


        public UploadFileInfo()
        {
        }

        /// <summary>
        /// Has no initializer, so Data stays null until a caller assigns a list, and adding to it
        /// before then throws.
        /// </summary>
        private List<Byte[]> _Data;

        public List<Byte[]> Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    }

}
