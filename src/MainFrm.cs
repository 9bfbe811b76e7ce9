/*
 * Batch-converts the BMP, PNG and JPG files of one folder into BMP files in an output folder.
 * btnConvert_Click checks both folders, lists the files with getImgFileNames and runs
 * convertImage2BMP on the UI thread. That loop calls Application.DoEvents after each file, so the
 * Stop, closing and Paint handlers run between files and share m_stopConverting with it. Each
 * converted image reaches MainFrm_Paint through m_curBmp, which shows it once in a small preview
 * square.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ImageFmtConverter.Properties;

namespace ImageFmtConverter
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Start folder; at load the output path is derived from it, e.g. "c:\Rst", or "c:\Rst(1)"
        /// when that folder already exists.
        /// </summary>
        private string m_inPath = @"c:";
        private string m_outPath = "";
        private string m_outDir = "Rst";
        /// <summary>
        /// True whenever no run is active; convertImage2BMP checks it before each file, and
        /// btnStop_Click or MainFrm_FormClosing set it to end a run early.
        /// </summary>
        private bool m_stopConverting = true;
        /// <summary>
        /// Set when the window is closed mid-run: the run stops and the window closes after it.
        /// </summary>
        private bool m_closeAfterRun = false;
        private Rectangle m_clientRect;
        private Rectangle m_ProcessingImgRect = new Rectangle(24, 6, 57, 50);
        /// <summary>
        /// Set while MainFrm_Paint runs; the convert loop hands over no new preview while it is
        /// true.
        /// </summary>
        private bool m_Drawing = false;
        /// <summary>
        /// Copy of the latest converted image; the paint handler draws it once and then disposes
        /// it.
        /// </summary>
        private Bitmap m_curBmp = null;

        public MainFrm()
        {
            InitializeComponent();
        }

 
        private string getOutPath(string inPath, string outDir)
        {
            return Util.MakePathAndCheck(inPath, outDir);
        }

        private void setFocus(TextBox tbObj)
        {
            tbObj.SelectAll();
            tbObj.Focus();
        }

        /// <summary>
        /// Runs one Directory.GetFiles per '|'-separated, trimmed pattern and joins the results in
        /// pattern order, so "*.bmp|*.png|*.jpg" lists all BMP files first, then PNG, then JPG.
        /// </summary>
        private string[] getImgFileNames(string strPath, string strPattern, bool containsSubFolder=false)
        {
            SearchOption opr = SearchOption.TopDirectoryOnly;
            if (containsSubFolder)
            {
                opr = SearchOption.AllDirectories;
            }

            string[] ps_arry = strPattern.Split('|');
            List<string> lstImgFileName = new List<string>();
            foreach (string ps in ps_arry)
            {
                string p = ps.Trim();
                string[] imgFileNames = Directory.GetFiles(strPath, p, opr);
                lstImgFileName.AddRange(imgFileNames);
            }

            return lstImgFileName.ToArray();
        }

        /// <summary>
        /// Converts files in list order and stops before the next file once m_stopConverting is
        /// set; the progress bar counts every file attempted, nCounter only files written.
        /// </summary>
        private void convertImage2BMP(string[] imgFiles, string strOutPath)
        {
            Int32 nCounter = 0;
            foreach (string strImgFile in imgFiles)
            {
                if (m_stopConverting)
                {
                    break;
                }
                   
                progBar.Value += 1;

                string strFileName = Path.GetFileName(strImgFile);
                string strFileNameNoExt = Path.GetFileNameWithoutExtension(strImgFile);
                string strFileExt = Path.GetExtension(strImgFile);
                // Only the base name is kept, e.g. C:\pics\a.png becomes <out>\a.bmp; a.png and
                // a.jpg both target the same a.bmp.
                string outFile = strOutPath + Path.DirectorySeparatorChar +
                    strFileNameNoExt + ".bmp";
                labCurFile.Text = string.Format(Resources.STR_INFO00005, strFileName);

                // BMP input is copied byte for byte, overwriting any file of the same name; a copy
                // that fails, onto itself or a locked file, skips the file as a failed save does.
                if (strFileExt.ToUpper().Equals(".BMP"))
                {
                    try
                    {
                        File.Copy(strImgFile, outFile, true);
                        nCounter += 1;
                    }
                    catch (Exception) { continue; }
                }
                else if (strFileExt.ToUpper().Equals(".PNG") ||
                    strFileExt.ToUpper().Equals(".JPG") ||
                    strFileExt.ToUpper().Equals(".JPEG"))
                {
                    Bitmap curBitmap = null;
                    try
                    {
                        curBitmap = new Bitmap(strImgFile);
                        // A separate copy goes to the paint handler because curBitmap is disposed
                        // right after saving.
                        if (!m_Drawing)
                        {
                            m_curBmp = new Bitmap(curBitmap);
                            this.Invalidate(m_ProcessingImgRect);
                        }
                        curBitmap.Save(outFile, System.Drawing.Imaging.ImageFormat.Bmp);
                        curBitmap.Dispose();
                        nCounter += 1;
                    }
                    catch (Exception)
                    {
                        // A failed save still releases the bitmap and with it the input file.
                        if (curBitmap != null)
                            curBitmap.Dispose();
                        continue;
                    }
                }
                
                // Failed files skip this update and the DoEvents call through continue; a file
                // with any other extension reaches it uncounted.
                labStep.Text = string.Format(Resources.STR_INFO00004, nCounter);
                // Lets Stop, closing and repainting run mid-run; this is the only point where
                // m_stopConverting can change during the loop.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Executing leaves only Stop enabled, so no second run, folder change or Exit can start
        /// while the loop pumps messages; Stopped reverses every flag.
        /// </summary>
        private void setCntlsStatus(m_CNTLsStatus cntrlsStatus)
        {
            switch (cntrlsStatus)
            { 
                case m_CNTLsStatus.Executing:
                    txtInPath.Enabled = false;
                    txtOutPath.Enabled = false;
                    btnGetInPath.Enabled = false;
                    btnGetOutPath.Enabled = false;
                    btnConvert.Enabled = false;
                    btnStop.Enabled = true;
                    btnExit.Enabled = false;
                    break;
                case m_CNTLsStatus.Stopped:
                    txtInPath.Enabled = true;
                    txtOutPath.Enabled = true;
                    btnGetInPath.Enabled = true;
                    btnGetOutPath.Enabled = true;
                    btnConvert.Enabled = true;
                    btnStop.Enabled = false;
                    btnExit.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Setting txtInPath.Text also fires txtInPath_TextChanged, which derives the output path
        /// as well.
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.mainIcon;
            m_clientRect = this.ClientRectangle;
            txtInPath.Text = m_inPath;
            m_outPath = getOutPath(m_inPath, m_outDir);
            txtOutPath.Text = m_outPath;
            setCntlsStatus(m_CNTLsStatus.Stopped);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnGetInPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dirDlg = new FolderBrowserDialog();
            dirDlg.Description = Resources.STR_INF00001;
            dirDlg.SelectedPath = m_inPath;
            DialogResult res = dirDlg.ShowDialog(this);
            if (res.Equals(DialogResult.OK))
            {
                m_inPath = dirDlg.SelectedPath;
                txtInPath.Text = m_inPath;
                m_outPath = getOutPath(m_inPath, m_outDir);
                txtOutPath.Text = m_outPath;
            }
        }

        private void btnGetOutPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dirDlg = new FolderBrowserDialog();
            dirDlg.Description = Resources.STR_INF00002;
            // The dialog opens at the input folder, not at the current output folder.
            dirDlg.SelectedPath = m_inPath;
            DialogResult res = dirDlg.ShowDialog(this);
            if (res.Equals(DialogResult.OK))
            {
                m_outPath = dirDlg.SelectedPath;
                txtOutPath.Text = m_outPath;
            }
        }

        private void txtInPath_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void txtOutPath_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only the first dropped item is used, and only if it is an existing folder; setting the
        /// text re-derives the output path through txtInPath_TextChanged.
        /// </summary>
        private void txtInPath_DragDrop(object sender, DragEventArgs e)
        {
            string[] strInpath = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (!Directory.Exists(strInpath[0]))
            {
                return;
            }

            m_inPath = strInpath[0];
            txtInPath.Text = m_inPath;
        }

        private void txtOutPath_DragDrop(object sender, DragEventArgs e)
        {
            string[] strOutPath = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (!Directory.Exists(strOutPath[0]))
            {
                return;
            }

            m_outPath = strOutPath[0];
            txtOutPath.Text = m_outPath;
        }

        /// <summary>
        /// Every change to the input text replaces the output path, including one chosen earlier;
        /// an input that is not an existing folder gives an empty output path.
        /// </summary>
        private void txtInPath_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            m_inPath = tb.Text;
            m_outPath = getOutPath(m_inPath, m_outDir);
            txtOutPath.Text = m_outPath;
        }

        private void txtOutPath_TextChanged(object sender, EventArgs e)
        {

        }


        private void btnConvert_Click(object sender, EventArgs e)
        {
            this.Invalidate(m_ProcessingImgRect);
            if (!Directory.Exists(m_inPath))
            {
                MessageBox.Show(Resources.STR_INF00003,
                    Resources.STR_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                setFocus(txtInPath);
                return;
            }

            string strOutPath = txtOutPath.Text;
            // Trailing backslashes are removed so a typed "C:\pics\Rst\" still matches the derived
            // m_outPath "C:\pics\Rst".
            strOutPath = strOutPath.TrimEnd('\\');
            if (!Directory.Exists(strOutPath))
            {
                // A missing folder is created only when it is the derived path; any other missing
                // folder is rejected.
                if (strOutPath.Equals(m_outPath))
                {
                    Directory.CreateDirectory(m_outPath);
                }
                else
                {
                    MessageBox.Show(Resources.STR_INF00003,
                    Resources.STR_ERROR,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    setFocus(txtOutPath);
                    return;
                }
            }
            else 
            {
                // An existing folder typed in the box becomes the output path here, since
                // txtOutPath_TextChanged does not update m_outPath.
                m_outPath = strOutPath;
            }

            string[] imgFiles = getImgFileNames(m_inPath, "*.bmp|*.png|*.jpg");
            // The run still proceeds with Maximum 0, so the loop has nothing to do.
            if (imgFiles.Length == 0)
            {
                labStep.Text = "";
                labCurFile.Text = "";
            }

            m_stopConverting = false;
            setCntlsStatus(m_CNTLsStatus.Executing);
            progBar.Minimum = 0;
            progBar.Maximum = imgFiles.Length;
            progBar.Value = 0;
            convertImage2BMP(imgFiles, m_outPath);
            m_stopConverting = true;
            setCntlsStatus(m_CNTLsStatus.Stopped);
            // A close during the run was cancelled in MainFrm_FormClosing; closing now finds
            // m_stopConverting true and goes through.
            if (m_closeAfterRun)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The loop stops before its next file, once the file in progress is finished.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (!m_stopConverting)
            {
                m_stopConverting = true;
                setCntlsStatus(m_CNTLsStatus.Stopped);
            }
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close mid-run stops the run between files; btnConvert_Click closes the window once
            // the loop has ended, so no control is used after it is disposed.
            if (!m_stopConverting)
            {
                m_stopConverting = true;
                m_closeAfterRun = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The m_Drawing guard stops a nested paint; the preview is drawn once and released, so the
        /// next repaint of the square shows the gray fill.
        /// </summary>
        private void MainFrm_Paint(object sender, PaintEventArgs e)
        {
            if (m_Drawing)
                return;

            m_Drawing = true;
            Graphics gphs = e.Graphics;
            if (m_curBmp != null)
            {
                gphs.DrawImage(m_curBmp, m_ProcessingImgRect);
                m_curBmp.Dispose();
                m_curBmp = null;
            }
            else
            {
                gphs.FillRectangle(Brushes.LightGray, m_ProcessingImgRect);
            }
            m_Drawing = false;
        }

    }

    enum m_CNTLsStatus { Executing, Stopped };
}
