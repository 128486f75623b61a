/*
 * Describes one menu entry: an integer id, a display name, a parent id, a group number, an image
 * string, a code, an order value, a URL, and eight extra slots. Menu_ParentId is a plain int, so
 * any link to another entry is resolved outside this class, and no existence or cycle check
 * happens here. Values come in through the 16-argument constructor or through setters and are kept
 * exactly as given.
 */
using System;

namespace GarsaNix.Model {
    //Model_Menu:实体类

    [Serializable]
    public class Model_Menu {
        private int _menuid;
        private string _menu_name;
        /// <summary>
        /// The parameterless constructor leaves the parent id at 0, so an entry built that way and
        /// never assigned reads the same as one explicitly given 0.
        /// </summary>
        private int _menu_parentid;
        private int _menu_group;
        private string _menu_img;
        private string _menu_code;
        /// <summary>
        /// Menu_Order is a string, so if entries are sorted by it as text the comparison goes
        /// character by character: "10" comes before "9", while "09" comes before "10".
        /// </summary>
        private string _menu_order;
        private string _menu_url;
        private string _exp1;
        private string _exp2;
        private string _exp3;
        private string _exp4;
        private string _exp5;
        private int _exp6;
        private int _exp7;
        private int _exp8;

        public Model_Menu() {

        }

        /// <summary>
        /// menu_ParentId and menu_Group are adjacent ints, and menu_Img through menu_Url are four
        /// adjacent strings, so misordered arguments compile and land in the wrong fields.
        /// </summary>
        public Model_Menu(int menuId, string menu_Name, int menu_ParentId, int menu_Group, string menu_Img, string menu_Code, string menu_Order, string menu_Url, string exp1, string exp2, string exp3, string exp4, string exp5, int exp6, int exp7, int exp8) {
            _menuid = menuId;
            _menu_name = menu_Name;
            _menu_parentid = menu_ParentId;
            _menu_group = menu_Group;
            _menu_img = menu_Img;
            _menu_code = menu_Code;
            _menu_order = menu_Order;
            _menu_url = menu_Url;
            _exp1 = exp1;
            _exp2 = exp2;
            _exp3 = exp3;
            _exp4 = exp4;
            _exp5 = exp5;
            _exp6 = exp6;
            _exp7 = exp7;
            _exp8 = exp8;

        }
        public int MenuId {
            set { _menuid = value; }
            get { return _menuid; }
        }
        public string Menu_Name {
            set { _menu_name = value; }
            get { return _menu_name; }
        }
        public int Menu_ParentId {
            set { _menu_parentid = value; }
            get { return _menu_parentid; }
        }
        public int Menu_Group {
            set { _menu_group = value; }
            get { return _menu_group; }
        }
        public string Menu_Img {
            set { _menu_img = value; }
            get { return _menu_img; }
        }
        public string Menu_Code {
            set { _menu_code = value; }
            get { return _menu_code; }
        }
        public string Menu_Order {
            set { _menu_order = value; }
            get { return _menu_order; }
        }
        public string Menu_Url {
            set { _menu_url = value; }
            get { return _menu_url; }
        }
        public string Exp1 {
            set { _exp1 = value; }
            get { return _exp1; }
        }
        public string Exp2 {
            set { _exp2 = value; }
            get { return _exp2; }
        }
        public string Exp3 {
            set { _exp3 = value; }
            get { return _exp3; }
        }
        public string Exp4 {
            set { _exp4 = value; }
            get { return _exp4; }
        }
        public string Exp5 {
            set { _exp5 = value; }
            get { return _exp5; }
        }
        public int Exp6 {
            set { _exp6 = value; }
            get { return _exp6; }
        }
        public int Exp7 {
            set { _exp7 = value; }
            get { return _exp7; }
        }
        public int Exp8 {
            set { _exp8 = value; }
            get { return _exp8; }
        }
    }
}
