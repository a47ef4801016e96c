/*
 * Lists the transition effects found in the library folder Accounts\视频特效 under the app directory
 * and records the user's choice in effectName and effectsFolder with DialogResult.OK. Load first
 * sorts the folder's entries into effectsFiles: archives, subfolders that contain 转场视频.mp4, and
 * loose .mp4 files. It then adds a thumbnail for each loose .mp4 and a panel for each collected
 * entry. A panel's background is loaded from disk or requested through the EffectGuid lunxun
 * queue. Finally, a worker task creates any missing .preview.png, .preview.mp4 and
 * .preview_cut.png files for the subfolders.
 */
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Tools;
using TikTokHelper.V2.Helper;
using TikTokHelper.V2.Tools;

namespace TikTokHelper.V2.Forms.Video
{
	public class VideoEffects : BaseModalForm
	{
		/// <summary>
		/// Chosen effect's name, set by a double-click just before the form closes with OK.
		/// </summary>
		private string effectName = "";

		/// <summary>
		/// Folder or path that goes with effectName when a choice is made.
		/// </summary>
		private string effectsFolder = "";

		/// <summary>
		/// Key holds the full path and Value the display name; the constructor calls name value
		/// before key, so read them by name, not by position.
		/// </summary>
		private List<KeyValuePair<string, string>> effectsFiles = new List<KeyValuePair<string, string>>();

		private IContainer components = null;

		private FlowLayoutPanel flowLayoutPanel1;

		private Panel panel1;

		private MaterialButton materialButton1;

		public VideoEffects()
		{
			InitializeComponent();
			this.Load += this.VideoEffects_Load;
		}

		private async void VideoEffects_Load(object sender, EventArgs e)
		{
			List<string> filePathList = new List<string>();
			List<string> fileNameList = new List<string>();
			string filepath = FileHelper.appDir + "Accounts\\视频特效\\";
			DirectoryInfo directoryInfo = new DirectoryInfo(filepath);
			// GetFileSystemInfos throws if the folder doesn't exist; if it is empty, Load returns
			// before building anything and only the bottom button is shown.
			FileSystemInfo[] fileSystemInfos = directoryInfo.GetFileSystemInfos();
			if (fileSystemInfos.Length == 0)
			{
				return;
			}
			effectsFiles = new List<KeyValuePair<string, string>>();
			// Ordering by full path gives a stable alphabetical order of panels.
			foreach (FileSystemInfo fileSys in fileSystemInfos.OrderBy((FileSystemInfo d) => d.FullName))
			{
				// This is a substring test, so a name such as x.zip.bak also takes the archive
				// branch.
				bool isRar = fileSys.Name.Contains(".rar") || fileSys.Name.Contains(".zip") || fileSys.Name.Contains(".7z");
				if (isRar)
				{
					// Only a zip can be opened here; .rar and .7z archives keep their file name.
					using (ZipArchive zipArchive = fileSys.Name.Contains(".zip") ? ZipFile.OpenRead(fileSys.FullName) : null)
					{
						// Entry.Name ignores folders inside the archive, so 转场视频.mp4 at any depth
						// qualifies. Such archives get the placeholder name 压缩包, which the worker
						// task skips; other archives keep their file name.
						if (zipArchive != null && zipArchive.Entries.Where((ZipArchiveEntry entry) => entry.Name == "转场视频.mp4").Any())
						{
							effectsFiles.Add(new KeyValuePair<string, string>(value: fileSys.Name, key: fileSys.FullName));
							filePathList.Add(fileSys.FullName);
							fileNameList.Add("压缩包");
							continue;
						}
					}
					filePathList.Add(fileSys.FullName);
					fileNameList.Add(fileSys.Name);
					effectsFiles.Add(new KeyValuePair<string, string>(value: fileSys.Name, key: fileSys.FullName));
				}
				else
				{
					// A subfolder qualifies only if 转场视频.mp4 sits directly inside it; other
					// folders fail the file test below and are dropped.
					bool isDir = fileSys is DirectoryInfo;
					if (isDir)
					{
						DirectoryInfo dir = (DirectoryInfo)fileSys;
						string nowPath = fileSys.Name;
						string path = FileHelper.appDir + "Accounts\\视频特效\\" + nowPath + "\\";
						if (File.Exists(path + "转场视频.mp4"))
						{
							effectsFiles.Add(new KeyValuePair<string, string>(value: fileSys.Name, key: fileSys.FullName));
							filePathList.Add(fileSys.FullName);
							fileNameList.Add(Path.GetFileName(fileSys.FullName));
							continue;
						}
					}
					bool isFile = fileSys is FileInfo;
					// EndsWith is case-sensitive here, so .MP4 files are not listed.
					if (isFile && fileSys.FullName.EndsWith(".mp4"))
					{
						filePathList.Add(fileSys.FullName);
						fileNameList.Add(fileSys.Name);
						effectsFiles.Add(new KeyValuePair<string, string>(value: fileSys.Name, key: fileSys.FullName));
					}
				}
			}
			// Second, unsorted pass: each loose .mp4 gets a plain PictureBox here and also a panel
			// in the loop below, because the first pass already added it to effectsFiles.
			string[] array = Directory.GetFiles(filepath, "*.*");
			foreach (string path2 in array)
			{
				string ext = Path.GetExtension(path2);
				if (ext == ".mp4")
				{
					PictureBox p_PicBox = new PictureBox
					{
						Size = new Size(80, 140),
						BorderStyle = BorderStyle.FixedSingle,
						SizeMode = PictureBoxSizeMode.StretchImage
					};
					p_PicBox.Image = ImgHelper.GetPreViewImage(path2);
					AddCheckBoxControlIntoPicBox(p_PicBox);
					p_PicBox.Click += picBox_Click;
					p_PicBox.DoubleClick += delegate
					{
						// For a loose file, effectName is the file name without extension after
						// RemoveSemicolon, and effectsFolder is the library folder itself.
						effectName = Path.GetFileNameWithoutExtension(FileHelper.RemoveSemicolon(path2));
						effectsFolder = filepath;
						DialogResult = DialogResult.OK;
						Close();
					};
					flowLayoutPanel1.Controls.Add(p_PicBox);
				}
			}
			try
			{
				MiscHelper.SetText(materialButton1, Translate.Get("EffectGuid.GetMore"));
				// Resolved once, because every background request below shares its lunxun queue.
				// Requests left from an earlier opening are dropped once, before this one's.
				EffectGuid helper = TikTokHelperIoC.Instance.GetService<EffectGuid>();
				while (helper.lunxun.TryDequeue(out var _))
				{
				}
				foreach (KeyValuePair<string, string> file in effectsFiles)
				{
					KeyValuePair<string, string> i2 = file;
					Panel panel = new Panel
					{
						Location = new Point(0, 0),
						Size = new Size(90, 154),
						BackColor = Color.Transparent
					};
					flowLayoutPanel1.Controls.Add(panel);
					// Entries whose Value doesn't start with the library path look for
					// .preview_cut.png and .preview_bg.png inside Key, the entry's full path.
					if (!i2.Value.StartsWith(FileHelper.appDir + "Accounts\\视频特效\\"))
					{
						string cutPic = Path.Combine(i2.Key, ".preview_cut.png");
						string bgPicPath = Path.Combine(i2.Key, ".preview_bg.png");
						try
						{
							if (!File.Exists(cutPic))
							{
								Task.Run(delegate
								{
									ImgHelper.GetPreViewImage(file.Key);
								});
							}
							if (!File.Exists(bgPicPath))
							{
								// Every entry's request stays pending in the shared lunxun queue.
								// The Get More button is hidden until a callback arrives.
								Task.Run(delegate
								{
									materialButton1.Visible = false;
									helper.lunxun.Enqueue(new EntryValue { filepath = file.Key, callback = async delegate (EntryValue entryValue, byte[] screenshotBytes)
									{
										// When entryValue.filepath is absolute, Path.Combine
										// discards appDir, so the image is saved as
										// .preview_bg.png inside that path.
										FileHelper.SaveAllBytesByFileStream(screenshotBytes, Path.Combine(FileHelper.appDir, entryValue.filepath, ".preview_bg.png"));
										panel.BackgroundImage = await ImgHelper.LoadImageFromBytes(screenshotBytes);
										materialButton1.Visible = true;
									} });
								});
							}
							else
							{
								// Image.FromFile keeps the file locked for as long as the image is
								// alive.
								panel.BackgroundImage = Image.FromFile(bgPicPath);
							}
						}
						catch (Exception)
						{
						}
					}
					if (Path.GetExtension(i2.Key) == Path.GetExtension(i2.Key))
					{
						// PanelPlus is accepted by AddCheckBoxControlIntoPicBox, so it is a
						// PictureBox. AccessibleDescription carries the full path and
						// AccessibleName the display name.
						PanelPlus p_PicBox2 = new PanelPlus
						{
							Parent = panel,
							Size = new Size(80, 140),
							AccessibleDescription = i2.Key,
							BorderStyle = BorderStyle.FixedSingle,
							AccessibleName = i2.Value,
							BackColor = Color.Transparent,
							BaseColor = Color.Transparent
						};
						Load += delegate
						{
							p_PicBox2.Location = new Point((p_PicBox2.Parent.Width - p_PicBox2.Width) / 2, 6);
						};
						// Only entries with a .preview.png inside the path, which means folders,
						// get the checkbox and the click and double-click handlers; loose files
						// and archives stay as bare panels.
						if (File.Exists(i2.Key + "\\.preview.png"))
						{
							if (!p_PicBox2.Image.IsNotNull())
							{
								p_PicBox2.Image = ImgHelper.GetImage(i2.Key + "\\.preview.png");
							}
							AddCheckBoxControlIntoPicBox(p_PicBox2);
							p_PicBox2.Click += picBox_Click;
							// Entries whose full path (Key) lies in the library close immediately.
							// Entries ending in .mp4, .rar or .zip need CutEffectPic to succeed
							// first; otherwise an error message is shown and the form stays open.
							p_PicBox2.DoubleClick += async delegate
							{
								if (i2.Key.StartsWith(directoryInfo.FullName))
								{
									effectName = FileHelper.RemoveSemicolon(i2.Key);
									effectsFolder = i2.Value;
									DialogResult = DialogResult.OK;
									Close();
								}
								else if (i2.Value.EndsWith(".mp4") || i2.Value.EndsWith(".rar") || i2.Value.EndsWith(".zip"))
								{
									if (await CutEffectPic())
									{
										effectName = FileHelper.RemoveSemicolon(i2.Key);
										effectsFolder = i2.Value;
										DialogResult = DialogResult.OK;
										Close();
									}
									else
									{
										MsgBox(Translate.Get("vfcBody.选择错误"));
									}
								}
							};
							p_PicBox2.BringToFront();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
			// Preview generation runs on a worker task so that ffmpeg calls don't block the UI;
			// archives and loose files are skipped because they have no folder to write into.
			await Task.Run(delegate
			{
				foreach (string fileName2 in fileNameList)
				{
					if (fileName2 == "压缩包" || !Directory.Exists(FileHelper.appDir + "Accounts\\视频特效\\" + fileName2))
					{
						continue;
					}
					string path3 = FileHelper.appDir + "Accounts\\视频特效\\" + fileName2 + "\\转场视频.mp4";
					string path4 = FileHelper.appDir + "Accounts\\视频特效\\" + fileName2 + "\\.preview.png";
					string preVideo = FileHelper.appDir + "Accounts\\视频特效\\" + fileName2 + "\\.preview.mp4";
					string path5 = FileHelper.appDir + "Accounts\\视频特效\\" + fileName2 + "\\.preview_cut.png";
					if (File.Exists(path3))
					{
						// If no preview image exists, one is made from the transition video; if it
						// exists, it is pushed to matching tiles on the UI thread.
						if (!File.Exists(path4))
						{
							ImgHelper.GetImage(path3, path4);
						}
						else
						{
							new Thread((ThreadStart)delegate
							{
								Invoke((MethodInvoker)delegate
								{
									// OfType<Panel> leaves out the loose-file PictureBoxes;
									// First() assumes every panel holds a PanelPlus.
									if (flowLayoutPanel1.Controls.OfType<Panel>().Any())
									{
										foreach (PanelPlus item2 in from pic in flowLayoutPanel1.Controls.OfType<Panel>()
																	select pic.Controls.OfType<PanelPlus>().First())
										{
											if (item2.AccessibleDescription == fileName2)
											{
												item2.Image = ImgHelper.GetImage(path4);
											}
										}
									}
								});
							}).Start();
						}
						if (!File.Exists(preVideo))
						{
							// Writes a 300 px-wide H.264 preview with height kept to scale
							// (1200x1600 becomes 300x400); faststart moves the index to the front
							// so playback can begin before the whole file is read.
							FFMpegHelper.FFMpeg.Run("  -i \"" + path3 + "\" -vcodec libx264 -vf scale=300:-1 -movflags faststart \"" + preVideo + "\" ");
						}
					}
					// An existing cut image means this folder needs no further work.
					if (File.Exists(path5))
					{
						continue;
					}
					string[] files = Directory.GetFiles(FileHelper.appDir + "Accounts\\视频特效\\" + fileName2 + "\\");
					for (int j = 0; j < files.Length; j++)
					{
						string text = Path.GetExtension(files[j]).ToLower();
						// Any file whose extension is not in this list gets a frame grabbed at 1
						// s. The first frame that decodes is turned into .preview_cut.png and ends
						// the scan, and a frame that fails to decode moves on to the next file.
						if (!(text == ".app") && !(text == "") && !(text == ".db") && !(text == ".xmp") && !(text == ".json")
							&& !(text == ".aae") && !(text == ".hdr") && !(text == ".png") && !(text == ".mov")
							&& !(text == ".gif") && !(text == ".m4a") && !(text == ".zip") && !(text == ".bplist")
							&& !(text == ".jpeg") && !(text == ".plist") && !(text == ".hevc")
							&& !(text == ".ico") && !(text == ""))
						{
							MemoryStream mstream = new MemoryStream();
							Image image = null;
							FFMpegHelper.FFMpeg.GetImage(files[j], TimeSpan.FromSeconds(1.0), mstream);
							try
							{
								image = Image.FromStream(mstream);
								if (image.IsNotNull() && !File.Exists(path5))
								{
									ImgHelper.CreateTransparentPng(image, path5, 10);
								}
								break;
							}
							catch (Exception)
							{
							}
						}
					}
				}
			});
		}

		/// <summary>
		/// Deletes any existing FileData file, then asks SaveVideoAverageScreenshotAsync for a
		/// screenshot into a uniquely named .PreView_Bg_Pic_ file, and writes a transparent .png
		/// cut-out next to it when a file comes back. An exception, or a null or missing result,
		/// returns false.
		/// </summary>
		private async Task<bool> CutEffectPic()
		{
			FileInfo FileData = new FileInfo(FileHelper.appDir + "Accounts\\缂撳瓨\\FileCache");
			if (FileData.Exists)
			{
				FileData.Delete();
			}
			try
			{
				// A GUID-derived code keeps each pair of output names unique across calls.
				string id = FileHelper.GenerateShortCodeFromGuid(Guid.NewGuid());
				string pscutPic = FileHelper.appDir + "Accounts\\缂撳瓨\\.PreView_PsCut_Pic_" + id;
				string path = FileHelper.appDir + "Accounts\\缂撳瓨\\.PreView_Bg_Pic_" + id;
				string res = await ImgHelper.SaveVideoAverageScreenshotAsync(FileData.FullName, path);
				if (res != null && new FileInfo(res).Exists)
				{
					ImgHelper.CreateTransparentPng(res, pscutPic + ".png", 10);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		private void picBox_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Adds a hidden 40x40 checkbox at the tile's top-right, with Tag pointing back to the
		/// tile; on an 80-wide tile at y 0 it sits at (40, 10).
		/// </summary>
		private void AddCheckBoxControlIntoPicBox(PictureBox p_PicBox)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.Checked = false;
			checkBox.Tag = p_PicBox;
			checkBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			checkBox.Location = new Point(p_PicBox.Width - 40, p_PicBox.Location.Y + 10);
			checkBox.Size = new Size(40, 40);
			checkBox.Parent = p_PicBox;
			checkBox.Visible = false;
		}

		/// <summary>
		/// Fetches effect names, shows them in HouseSelect, and then opens a non-modal
		/// VideoEffectsExtractInstall window for every name in the array.
		/// </summary>
		private void materialButton1_Click(object sender, EventArgs e)
		{
			string[] effNames = TikTokHelper.V2.Helper.EffectGuid.GetEffectNames();
			new HouseSelect(effNames).ShowDialog();
			if (effNames == null)
			{
				return;
			}
			string[] array = effNames;
			foreach (string item in array)
			{
				new VideoEffectsExtractInstall(item).Show();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A scrolling flow panel fills the form above a 50 px bottom strip, which holds the Get
		/// More button anchored to the right.
		/// </summary>
		private void InitializeComponent()
		{
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.panel1 = new Panel();
			this.materialButton1 = new MaterialButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(3, 64);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(594, 383);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.materialButton1);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(3, 447);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(594, 50);
			this.panel1.TabIndex = 1;
			// 
			// materialButton1
			// 
			this.materialButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.materialButton1.Location = new Point(460, 7);
			this.materialButton1.Name = "materialButton1";
			this.materialButton1.Size = new Size(120, 36);
			this.materialButton1.TabIndex = 0;
			this.materialButton1.Text = "获取更多";
			this.materialButton1.Click += new EventHandler(this.materialButton1_Click);
			// 
			// VideoEffects
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(600, 500);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.panel1);
			this.Name = "VideoEffects";
			this.Text = "视频特效";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
