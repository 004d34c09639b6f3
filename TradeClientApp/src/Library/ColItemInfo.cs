/*
 * Holds one grid column's settings: field name, width, display format and sort number, all set
 * once through the constructor.
 */
namespace TradeClientApp.Library
{
    public class ColItemInfo
    {
        public string name;     //字段名称
        public int width;       //列宽
        public string format;   //显示格式
        public int sortID;      //排序号

        public ColItemInfo(string name, int width, string format,int sortID)
        {
            this.name = name;
            this.width = width;
            this.format = format;
            this.sortID = sortID;                
        }
    }
}
