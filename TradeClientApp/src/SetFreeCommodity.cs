/*
 * A dialog that lets the user move commodity names between a list of all commodities and a list of
 * chosen ones, and saves the chosen names to MyCommodity.xml, a path relative to the working
 * directory. The constructor loads that file into xdoc. The Load handler fills the chosen list
 * from xdoc, then fills the left list with every name in Global.CommodityData that is not already
 * chosen. Add and Delete move one selected name across and keep a nearby row selected. Confirm
 * copies the chosen names into Global.myCommodityArr, rewrites the file, sets both rebinding
 * flags, asks the main form to rebuild its commodity info and closes the dialog.
 */
namespace TradeClientApp
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using MELNOTOR.Log;
    using TradeClientApp.Library;
    using TradeInterface.Zenvovel.DataVO;

    /// <summary>
    /// 选择自由商品类
    /// </summary>
    public class SetFreeCommodity : Form
    {
       /// <summary>
       /// 初始化Form类的新实例
       /// </summary>
       /// <param name="mainForm">交易系统主窗口</param>
       public SetFreeCommodity(TMainForm mainForm)
       {
          InitializeComponent();
          this.m_MainForm = mainForm;
          if (File.Exists(this.FileName))
          {
             IsHaveXml = true;
             // With no resolver, Load does not fetch external resources such as a DTD that the
             // file references.
             this.xdoc.XmlResolver = null;
             this.xdoc.Load(this.FileName);
          }
       }

       /// <summary>
       /// 设置自由商品页面窗口加载时方法
       /// </summary>
       /// <param name="sender">发起者</param>
       /// <param name="e">参数</param>
       private void SetFreeCommodity_Load(object sender, EventArgs e)
       {
          this.listCommodity.Items.Clear();
          this.listMyCommodity.Items.Clear();
          // ReaderOneXml reads the xdoc that the constructor loaded. If the file appeared after
          // construction, xdoc has no root, the exception is swallowed and the chosen list stays
          // empty.
          if (File.Exists(this.FileName))
          {
             this.ReaderOneXml();
          }
          foreach (KeyValuePair<string, CommodityInfo> kvp in Global.CommodityData)
          {
             // Names are compared as text, so a commodity already in the chosen list is left out
             // of the left list.
             if (!this.listMyCommodity.Items.Contains(kvp.Value.CommodityName))
             {
                this.listCommodity.Items.Add(kvp.Value.CommodityName);
             }
          }
          
       }

       /// <summary>
       /// 设置自由商品页面确定按钮事件处理方法
       /// </summary>
       /// <param name="sender">发起者</param>
       /// <param name="e">参数</param>
       private void buttonSubmit_Click(object sender, EventArgs e)
       {
          try
          {
             // The global list is rebuilt from the visible chosen list, so an empty chosen list
             // leaves it empty.
             Global.myCommodityArr.Clear();
             Global.IsAgainBangding = true;
             Global.IsAgainBangdingHQ = true;
             if (this.listMyCommodity.Items.Count != 0)
             {
                for (int i = 0; i < this.listMyCommodity.Items.Count; i++)
                {
                   MyCommodity.Add(this.listMyCommodity.Items[i].ToString());
                   Global.myCommodityArr.Add(this.listMyCommodity.Items[i].ToString());
                }
             }
             // File.Delete does not throw when the file is missing. The old file is removed before
             // any new one is written.
             if (FileName != null)
             {
                File.Delete(FileName);
             }
             // With no chosen names the file stays deleted, so the next dialog starts with an
             // empty chosen list.
             if (MyCommodity.Count > 0)
             { 
                 CreateXML(this.FileName);
 
             }
             // The main form is refreshed only after Global.myCommodityArr and the rebinding flags
             // have been set.
             this.m_MainForm.InitCommodityInfo();
             this.Close();
          }
          catch
          {
          }
       }

       /// <summary>
       /// 读取XML文件方法
       /// </summary>
       public void ReaderOneXml()
       {
          try
          {
             XmlNode node = this.xdoc.SelectSingleNode("CommodityList");
             // Every child's inner text becomes a list item, whatever the child element is named.
             foreach (XmlNode node2 in node.ChildNodes)
             {
                this.Client = node2.InnerText;
                this.listMyCommodity.Items.Add(this.Client);
             }
          }
          catch (Exception)
          {
          }
       }

       public ArrayList GetMyCommodity()
       {
           ArrayList client = new ArrayList();
           // There is no try block here, so xdoc must already hold a CommodityList root. Otherwise
           // SelectSingleNode returns null and the loop throws.
           XmlNode node = this.xdoc.SelectSingleNode("CommodityList");
           foreach (XmlNode node2 in node.ChildNodes)
           {
               Client = node2.InnerText;
               client.Add(Client);
           }
           return client;
       }

       /// <summary>
       /// 创建XML文件方法
       /// </summary>
       /// <param name="fileName">XML文件名</param>
       public void CreateXML(string fileName)
       {
          try
          {
             // FileMode.Create creates the file or truncates an existing one.
             FileStream stream = new FileStream(fileName, FileMode.Create);
             XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
             if ((this.MyCommodity != null) && (MyCommodity.Count > 0))
             {
                writer.WriteStartDocument();
                writer.WriteStartElement("CommodityList");
                for (int i = 0; i < this.MyCommodity.Count; i++)
                {
                   // Each name becomes one CommodityName element under CommodityList, which is the
                   // shape that ReaderOneXml and GetMyCommodity read back.
                   writer.WriteElementString("CommodityName", this.MyCommodity[i]);
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
             }
             // Closing the writer flushes the buffered XML before the stream is closed.
             writer.Close();
             stream.Close();
          }
          catch
          {
          }
       }

       /// <summary>
       /// 设置自由商品页面取消按钮事件处理方法
       /// </summary>
       /// <param name="sender">发起者</param>
       /// <param name="e">参数</param>
       private void buttonCancel_Click(object sender, EventArgs e)
       {
          this.Close();
       }

       /// <summary>
       /// 设置自由商品页面添加按钮事件处理方法
       /// </summary>
       /// <param name="sender">发起者</param>
       /// <param name="e">参数</param>
       private void btnAdd_Click(object sender, EventArgs e)
       {
          var msg = "";
          if (listMyCommodity.SelectedIndex>=0)
          {
                msg = "自选商品不能添加！";
                MessageBox.Show(msg);
          }
          // With nothing selected in the left list, the prompt is shown and nothing moves.
          if (this.listCommodity.SelectedIndex == -1)
          {
             var resCommodityCode = Global.M_ResourceManager.GetString("TradeStr_UserSet_SelectGoodsId");
             MessageBox.Show(resCommodityCode);
             return;
          }
          // Text is the selected item's text, so the name is added to the chosen list before its
          // row is removed.
          this.listMyCommodity.Items.Add(this.listCommodity.Text);
          int selectedIndex = this.listCommodity.SelectedIndex;
          this.listCommodity.Items.RemoveAt(this.listCommodity.SelectedIndex);
          // Keeps a selection in place for repeated clicks. With 3 items and row 2 removed, 2
          // items remain, 2 >= 2, so row 1 is selected. When the last item is removed, index 0 >=
          // 0 sets SelectedIndex to -1, which clears the selection.
          if (selectedIndex > -1)
          {
             if (selectedIndex >= this.listCommodity.Items.Count)
             {
                this.listCommodity.SelectedIndex = selectedIndex - 1;
             }
             else
             {
                this.listCommodity.SelectedIndex = selectedIndex;
             }
          }
       }

       /// <summary>
       /// 设置自由商品页面删除按钮事件处理方法
       /// </summary>
       /// <param name="sender">发起者</param>
       /// <param name="e">参数</param>
       private void btnDelete_Click(object sender, EventArgs e)
       {
          try
          {
             if (this.listMyCommodity.SelectedIndex == -1)
             {
                MessageBox.Show("请选择交易品种代码！");
             }
             else
             {
                // This mirrors btnAdd: the name goes back to the left list, appended at its end
                // rather than at its earlier place.
                this.listCommodity.Items.Add(this.listMyCommodity.Text);
                int selectedIndex = this.listMyCommodity.SelectedIndex;
                this.listMyCommodity.Items.RemoveAt(this.listMyCommodity.SelectedIndex);
                if (selectedIndex > -1)
                {
                   // This uses the same reselection rule as btnAdd. Removing the last row selects
                   // the row above it, and emptying the list clears the selection.
                   if (selectedIndex >= this.listMyCommodity.Items.Count)
                   {
                      this.listMyCommodity.SelectedIndex = selectedIndex - 1;
                   }
                   else
                   {
                      this.listMyCommodity.SelectedIndex = selectedIndex;
                   }
                }
             }
          }
          catch (Exception exception)
          {
             // Failures while moving items are written to the log and the dialog stays open.
             Logger.wirte(exception);
          }
       }

       /// <summary>
       /// 释放非托管资源方法
       /// </summary>
       /// <param name="disposing">是否释放托管资源</param>
       protected override void Dispose(bool disposing)
       {
          // The designer container is disposed only on an explicit dispose, before the base form
          // releases its own resources.
          if (disposing && (this.components != null))
          {
             this.components.Dispose();
          }
          base.Dispose(disposing);
       }

       /// <summary>
       /// 初始化组件方法
       /// </summary>
       private void InitializeComponent()
       {
          ComponentResourceManager resources = new ComponentResourceManager(typeof(SetFreeCommodity));
          this.listCommodity = new ListBox();
          this.listMyCommodity = new ListBox();
          this.btnAdd = new Button();
          this.btnDelete = new Button();
          this.lblAllCommodity = new Label();
          this.lblFreeCommodity = new Label();
          this.buttonSubmit = new Button();
          this.buttonCancel = new Button();
          base.SuspendLayout();
          this.listCommodity.FormattingEnabled = true;
          this.listCommodity.ItemHeight = 12;
          this.listCommodity.Location = new System.Drawing.Point(12, 0x21);
          this.listCommodity.Name = "listCommodity";
          this.listCommodity.Size = new Size(120, 0xc4);
          this.listCommodity.TabIndex = 0;
          this.listMyCommodity.FormattingEnabled = true;
          this.listMyCommodity.ItemHeight = 12;
          this.listMyCommodity.Location = new System.Drawing.Point(0x107, 0x21);
          this.listMyCommodity.Name = "listMyCommodity";
          this.listMyCommodity.Size = new Size(120, 0xc4);
          this.listMyCommodity.TabIndex = 1;
          this.btnAdd.Location = new System.Drawing.Point(0xa5, 0x51);
          this.btnAdd.Name = "btnAdd";
          this.btnAdd.Size = new Size(0x4b, 0x17);
          this.btnAdd.TabIndex = 2;
          this.btnAdd.Text = "添加";
          this.btnAdd.UseVisualStyleBackColor = true;
          this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
          this.btnDelete.Location = new System.Drawing.Point(0xa5, 0x9c);
          this.btnDelete.Name = "btnDelete";
          this.btnDelete.Size = new Size(0x4b, 0x17);
          this.btnDelete.TabIndex = 3;
          this.btnDelete.Text = "删除";
          this.btnDelete.UseVisualStyleBackColor = true;
          this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
          this.lblAllCommodity.AutoSize = true;
          this.lblAllCommodity.Location = new System.Drawing.Point(12, 0x12);
          this.lblAllCommodity.Name = "lblAllCommodity";
          this.lblAllCommodity.Size = new Size(0x35, 12);
          this.lblAllCommodity.TabIndex = 4;
          this.lblAllCommodity.Text = "所有商品";
          this.lblFreeCommodity.AutoSize = true;
          this.lblFreeCommodity.Location = new System.Drawing.Point(0x105, 0x12);
          this.lblFreeCommodity.Name = "lblFreeCommodity";
          this.lblFreeCommodity.Size = new Size(0x35, 12);
          this.lblFreeCommodity.TabIndex = 5;
          this.lblFreeCommodity.Text = "自选商品";
          this.buttonSubmit.Anchor = AnchorStyles.Bottom;
          this.buttonSubmit.ImeMode = ImeMode.NoControl;
          this.buttonSubmit.Location = new System.Drawing.Point(0x5d, 0xf3);
          this.buttonSubmit.Name = "buttonSubmit";
          this.buttonSubmit.Size = new Size(0x37, 20);
          this.buttonSubmit.TabIndex = 8;
          this.buttonSubmit.Text = "确  定";
          this.buttonSubmit.Click += new EventHandler(this.buttonSubmit_Click);
          this.buttonCancel.Anchor = AnchorStyles.Bottom;
          this.buttonCancel.ImeMode = ImeMode.NoControl;
          this.buttonCancel.Location = new System.Drawing.Point(0xe8, 0xf3);
          this.buttonCancel.Name = "buttonCancel";
          this.buttonCancel.Size = new Size(0x37, 20);
          this.buttonCancel.TabIndex = 9;
          this.buttonCancel.Text = "取  消";
          this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
          base.AutoScaleDimensions = new SizeF(6f, 12f);
          base.AutoScaleMode = AutoScaleMode.Font;
          base.ClientSize = new Size(0x18c, 0x113);
          base.Controls.Add(this.buttonSubmit);
          base.Controls.Add(this.buttonCancel);
          base.Controls.Add(this.lblFreeCommodity);
          base.Controls.Add(this.lblAllCommodity);
          base.Controls.Add(this.btnDelete);
          base.Controls.Add(this.btnAdd);
          base.Controls.Add(this.listMyCommodity);
          base.Controls.Add(this.listCommodity);
          base.Icon = ((Icon)resources.GetObject("$this.Icon"));
          base.Name = "SetFreeCommodity";
          this.Text = "自选商品";
          base.Load += new EventHandler(this.SetFreeCommodity_Load);
          base.ResumeLayout(false);
          base.PerformLayout();
       }



       /// <summary>
       /// 文件名
       /// </summary>
       private string FileName = "MyCommodity.xml";

       /// <summary>
       /// XmlDataDocument类的新实例。
       /// </summary>
       private XmlDataDocument xdoc = new XmlDataDocument();

       /// <summary>
       /// 控件容器
       /// </summary>
       private IContainer components;

       /// <summary>
       /// 交易品种列表框
       /// </summary>
       private ListBox listCommodity;

       /// <summary>
       /// 自选品种列表框
       /// </summary>
       private ListBox listMyCommodity;

       /// <summary>
       /// 添加按钮
       /// </summary>
       private Button btnAdd;

       /// <summary>
       /// 删除按钮
       /// </summary>
       private Button btnDelete;

       /// <summary>
       /// 标签
       /// </summary>
       private Label lblAllCommodity;

       /// <summary>
       /// 标签
       /// </summary>
       private Label lblFreeCommodity;

       /// <summary>
       /// This is the Confirm button, which saves the selection through buttonSubmit_Click.
       /// </summary>
       private System.Windows.Forms.Button buttonSubmit;

       /// <summary>
       /// 客户端
       /// </summary>
       private string Client;

       /// <summary>
       /// 自选商品List集合初始化
       /// </summary>
       private List<string> MyCommodity = new List<string>();
       /// <summary>
       /// This is the Cancel button, which closes the dialog without touching the file or Global.
       /// </summary>
       private System.Windows.Forms.Button buttonCancel;

       /// <summary>
       /// 交易系统主窗口引用
       /// </summary>
       private TMainForm m_MainForm;

       /// <summary>
       /// 自选商品文件是否存在
       /// </summary>
       public bool IsHaveXml = false;
    }
}
