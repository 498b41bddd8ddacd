/*
 * A settings form that starts and stops a batch run over the loaded Instagram accounts, handing
 * each account to InstagramManager.StartUnFollowMultiThreads on its own thread. Start validates
 * the delay, thread, count and days boxes, pushes the delays into the manager, then moves off the
 * UI thread to a coordinator loop. That loop reads InstagramGlobals.listAccountsInstagram,
 * resolves each entry to an InstagramUser and caps live workers with a counter guarded by
 * lockrThreadControllerFollower. The Load handler gives the manager a back-reference to this form,
 * and worker output reaches the list box through Addtologger. Stop and closing abort the threads
 * recorded in lstThreadsFollower.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;

namespace SocialAutoBot
{
	public class frmUnFollowerInstagram : Form
	{
		private TextBox txtDaysUnfollow;

		private Label label5;

		private Label label6;

		private CheckBox chkUnfollowAll;

		private TextBox txtMaxDelay;

		private TextBox txtMinDelay;

		private TextBox txtThreadCount;

		private TextBox txtNoOfUnfollowCount;

		private Button btnProcessStart;

		private Button btnStopProcess;

		private Label label1;

		private Label label3;

		private Label label2;

		private Label label;

		private ListBox txtViewUnfollow;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private GroupBox groupBox3;

		private GroupBox groupBox5;

		private GroupBox groupBox4;

		private GroupBox groupBox6;

		private GroupBox groupBox10;

		private CheckBox ckkProxy_UnFollow;

		private Button btnUpdateFollowing;

		private InstagramManager objInstagramManager;

		private int minDelayInstagramManager;

		private int MaxDelayInstagramManager;

		public int countNoofAccount;

		private int ThreadCountSetting;

		public int countNoOfUnfollow;

		public int NoOfDaysCount;

		/// <summary>
		/// Monitor object for the throttle: countThreadControllerFollower is read and raised only
		/// while holding it, and waiters block on it.
		/// </summary>
		public readonly object lockrThreadControllerFollower;

		/// <summary>
		/// Number of worker threads started and not yet released; this class only increments it, so
		/// whatever lowers it must also pulse lockrThreadControllerFollower or the loop stays
		/// blocked.
		/// </summary>
		public int countThreadControllerFollower;

		/// <summary>
		/// Threads that Stop and form closing abort; only the coordinator thread from
		/// startProcessForUnFollow is added here, not the per-account workers.
		/// </summary>
		public List<Thread> lstThreadsFollower;

		public bool IsUnfollowAll;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// These defaults matter only until Start is pressed, since the handler overwrites them
		/// from the text boxes, whose own defaults are set in InitializeComponent (delay 50 to 70,
		/// threads 5, count 10, days 0).
		/// </summary>
		public frmUnFollowerInstagram()
		{
			objInstagramManager = new InstagramManager();
			minDelayInstagramManager = 10;
			MaxDelayInstagramManager = 20;
			countNoofAccount = 0;
			ThreadCountSetting = 5;
			countNoOfUnfollow = 10;
			NoOfDaysCount = 0;
			lockrThreadControllerFollower = new object();
			countThreadControllerFollower = 0;
			lstThreadsFollower = new List<Thread>();
			IsUnfollowAll = false;
			components = null;
			InitializeComponent();
		}

		private void frmUnFollowerInstagram_Load(object sender, EventArgs e)
		{
			// Gives the manager a reference back to this form; the form is only fully usable for
			// that purpose once loaded.
			objInstagramManager.objfrmUnFollowerInstagram = this;
		}
        delegate void AddToLoggerDelegate(string log);
		/// <summary>
		/// Control.Invoke marshals the add onto the UI thread and blocks the caller until it has
		/// run, so worker threads can log safely; if the handle is gone, for example after closing,
		/// the exception is caught and written to the console instead.
		/// </summary>
		public void Addtologger(string log)
		{
            try
            {
                Invoke(new AddToLoggerDelegate(delegate(string logg)
                {
                    txtViewUnfollow.Items.Add(logg);
                }), log);
            }
            catch (Exception exx)
            {
                Console.Write(exx.Message);
            }
		}

		private void btnProcessStart_Click(object sender, EventArgs e)
		{
			if (!FBUtils.ValidateNumber(txtMinDelay.Text) || !FBUtils.ValidateNumber(txtMaxDelay.Text))
			{
				Addtologger("Please Enter Proper Min and max delay.");
				return;
			}
			// Values are parsed as 16-bit integers, so each box must hold a number that fits in
			// Int16. The delays reach the manager before the remaining boxes are checked, so a
			// later validation failure still leaves the new delays in place.
			minDelayInstagramManager = Convert.ToInt16(txtMinDelay.Text.Trim());
			MaxDelayInstagramManager = Convert.ToInt16(txtMaxDelay.Text.Trim());
			objInstagramManager.minDelayInstagramManager = minDelayInstagramManager;
			objInstagramManager.MaxDelayInstagramManager = MaxDelayInstagramManager;
			if (FBUtils.ValidateNumber(txtThreadCount.Text))
			{
				ThreadCountSetting = Convert.ToInt16(txtThreadCount.Text.Trim());
			}
			else
			{
				Addtologger("Please Enter Proper Thread Settings");
				return;
			}
			if (FBUtils.ValidateNumber(txtNoOfUnfollowCount.Text.Trim()))
			{
				countNoOfUnfollow = Convert.ToInt16(txtNoOfUnfollowCount.Text.Trim());
			}
			else
			{
				Addtologger("Please Enter Proper Count Settings");
				return;
			}
			// The days box is still parsed when Unfollow All has disabled it, so it must keep a
			// valid number.
			if (FBUtils.ValidateNumber(txtDaysUnfollow.Text.Trim()))
			{
				NoOfDaysCount = Convert.ToInt16(txtDaysUnfollow.Text.Trim());
			}
			else
			{
				Addtologger("Please Enter Proper days count.");
				return;
			}
			// The account loop may block on the throttle, so it runs on a new thread to keep the
			// form responsive.
			new Thread(delegate()
			{
				startProcessForUnFollow();
			}).Start();
		}

		private void startProcessForUnFollow()
		{
			// Recorded so Stop can abort this coordinator loop.
			lstThreadsFollower.Add(Thread.CurrentThread);
			Addtologger("Please Wait Process Started...");
			// Counts loaded accounts, but the loop below walks listAccountsInstagram, so entries
			// missing from the dictionary are skipped.
			countNoofAccount = InstagramGlobals.loadedAccountsDictionaryInstagram.Count;
			if (InstagramGlobals.listAccountsInstagram.Count < 1)
			{
				Addtologger("Please Upload Accounts");
				return;
			}
			foreach (string item in InstagramGlobals.listAccountsInstagram)
			{
				try
				{
					lock (lockrThreadControllerFollower)
					{
						try
						{
							if (countThreadControllerFollower >= ThreadCountSetting)
							{
								// Wait releases the lock until another thread pulses it; with
								// ThreadCountSetting 5, the sixth account waits here until a pulse
								// arrives.
								Monitor.Wait(lockrThreadControllerFollower);
							}
							// Keeps the text before the first colon, so "name:rest" looks up
							// "name"; an entry without a colon makes Remove(-1) throw, which the
							// inner catch logs before moving to the next entry.
							string accountUserName = item.Remove(item.IndexOf(':'));
							InstagramUser objInstagramUser = null;
							InstagramGlobals.loadedAccountsDictionaryInstagram.TryGetValue(accountUserName, out objInstagramUser);
							if (objInstagramUser != null)
							{
								try
								{
									Thread thread = new Thread(objInstagramManager.StartUnFollowMultiThreads);
									// The user is wrapped in an object array, so the manager
									// method receives that array as its single parameter.
									thread.Start(new object[]
									{
										objInstagramUser
									});
									countThreadControllerFollower++;
								}
								catch (Exception exception)
								{
									Console.WriteLine(exception.StackTrace);
								}
							}
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex.StackTrace);
							JalnotecFileHelper.AppendStringToTextfileNewLine(ex + "  startProcessForUnFollow  in frmLicensing ", FBGlobals.AllExceptionLoggerFilePath);
						}
					}
				}
				catch (Exception ex2)
				{
					JalnotecFileHelper.AppendStringToTextfileNewLine(ex2.Message + "  startProcessForUnFollow  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
					Console.WriteLine(ex2.StackTrace);
				}
			}
		}

		protected void OnChkUnfollowAllClicked(object sender, EventArgs e)
		{
			if (chkUnfollowAll.Checked)
			{
				IsUnfollowAll = true;
				// Disabling the days box signals that the day filter does not apply while
				// IsUnfollowAll is set.
				txtDaysUnfollow.Enabled = false;
			}
			else
			{
				IsUnfollowAll = false;
				txtDaysUnfollow.Enabled = true;
			}
		}

		private void btnStopProcess_Click(object sender, EventArgs e)
		{
			try
			{
				List<Thread> list = new List<Thread>();
				// Works on a copy so removing from lstThreadsFollower inside the loop does not
				// change the collection being enumerated; Distinct keeps a thread from being
				// aborted twice.
				list = lstThreadsFollower.Distinct().ToList();
				foreach (Thread item in list)
				{
					try
					{
						item.Abort();
						lstThreadsFollower.Remove(item);
					}
					catch (Exception ex)
					{
						Console.WriteLine("Error : " + ex.StackTrace);
						JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  OnBtnStopProcessClicked  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
					}
				}
			}
			catch (Exception ex2)
			{
				Console.WriteLine("Error : " + ex2.StackTrace);
				JalnotecFileHelper.AppendStringToTextfileNewLine(ex2.Message + "  OnBtnStopProcessClicked  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
			}
			Addtologger("Process Stopped !");
		}

		private void chkUnfollowAll_CheckedChanged(object sender, EventArgs e)
		{
			if (chkUnfollowAll.Checked)
			{
				IsUnfollowAll = true;
				txtDaysUnfollow.Enabled = false;
			}
			else
			{
				IsUnfollowAll = false;
				txtDaysUnfollow.Enabled = true;
			}
		}

		private void groupBox2_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs after FormClosing has already emptied the list of the threads it aborted, so
		/// normally there is nothing left to abort.
		/// </summary>
		private void frmUnFollowerInstagram_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				List<Thread> list = new List<Thread>();
				list = lstThreadsFollower.Distinct().ToList();
				foreach (Thread item in list)
				{
					try
					{
						item.Abort();
						lstThreadsFollower.Remove(item);
					}
					catch (Exception ex)
					{
						Console.WriteLine("Error : " + ex.StackTrace);
						JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  OnBtnStopProcessClicked  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
					}
				}
			}
			catch (Exception ex2)
			{
				Console.WriteLine("Error : " + ex2.StackTrace);
				JalnotecFileHelper.AppendStringToTextfileNewLine(ex2.Message + "  OnBtnStopProcessClicked  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
			}
			Addtologger("Process Stopped !");
		}

		private void frmUnFollowerInstagram_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				List<Thread> list = new List<Thread>();
				list = lstThreadsFollower.Distinct().ToList();
				foreach (Thread item in list)
				{
					try
					{
						item.Abort();
						lstThreadsFollower.Remove(item);
					}
					catch (Exception ex)
					{
						Console.WriteLine("Error : " + ex.StackTrace);
						JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  OnBtnStopProcessClicked  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
					}
				}
			}
			catch (Exception ex2)
			{
				Console.WriteLine("Error : " + ex2.StackTrace);
				JalnotecFileHelper.AppendStringToTextfileNewLine(ex2.Message + "  OnBtnStopProcessClicked  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
			}
			Addtologger("Process Stopped !");
		}

		private void label3_Click(object sender, EventArgs e)
		{
		}

		private void ckkProxy_UnFollow_CheckedChanged_1(object sender, EventArgs e)
		{
			if (ckkProxy_UnFollow.Checked)
			{
				try
				{
					// The shared proxy list is rebuilt from scratch on each check, and cleared on
					// uncheck, on an empty table or on any error.
					Globals.ValidProxies_Gramfeed.Clear();
					DataBaseQuery dataBaseQuery = new DataBaseQuery();
					DataSet dataSet = dataBaseQuery.SelectAllDataFromWorkingProxy();
					DataTable dataTable = dataSet.Tables["tbl_WorkingProxy"];
					if (dataTable.Rows.Count == 0)
					{
						MessageBox.Show("No valid Proxy Found");
						Globals.ValidProxies_Gramfeed.Clear();
						return;
					}
					foreach (DataRow orow in dataTable.Rows)
					{
						// Keeps only rows whose third column is empty and whose Domain contains
						// GramFeedDomainName, then joins the first four columns with colons; a row
						// (a, b, "", d) becomes "a:b::d".
						if (string.IsNullOrEmpty(orow[2].ToString()) && orow["Domain"].ToString().Contains(Globals.GramFeedDomainName))
						{
							Globals.ValidProxies_Gramfeed.Add(orow[0].ToString() + ":" + orow[1].ToString() + ":" + orow[2].ToString() + ":" + orow[3].ToString());
						}
					}
					Addtologger("No. of Public Proxies Added For Booking : " + Globals.ValidProxies_Gramfeed.Count);
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error : " + ex.StackTrace);
					JalnotecFileHelper.AppendStringToTextfileNewLine(ex.Message + "  ckkProxy_UnFollow_CheckedChanged  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
					Globals.ValidProxies_Gramfeed.Clear();
					MessageBox.Show("No valid Proxy Found");
				}
				return;
			}
			Globals.ValidProxies_Gramfeed.Clear();
		}

		private void btnUpdateFollowing_Click(object sender, EventArgs e)
		{
			StartUpdateFollowings();
		}

		/// <summary>
		/// Same account loop as startProcessForUnFollow, but it runs on the caller's thread, which
		/// is the UI thread when reached through the hidden button, so a throttle wait here freezes
		/// the form. It also uses the ThreadCountSetting from the last Start, or 5, and does not
		/// record its thread for Stop.
		/// </summary>
		public void StartUpdateFollowings()
		{
			Addtologger("Please Wait Process Started For Upadung Folling List...");
			countNoofAccount = InstagramGlobals.loadedAccountsDictionaryInstagram.Count;
			if (InstagramGlobals.listAccountsInstagram.Count < 1)
			{
				Addtologger("Please Upload Accounts");
				return;
			}
			foreach (string item in InstagramGlobals.listAccountsInstagram)
			{
				try
				{
					lock (lockrThreadControllerFollower)
					{
						try
						{
							if (countThreadControllerFollower >= ThreadCountSetting)
							{
								Monitor.Wait(lockrThreadControllerFollower);
							}
							string accountUserName = item.Remove(item.IndexOf(':'));
							InstagramUser objInstagramUser = null;
							InstagramGlobals.loadedAccountsDictionaryInstagram.TryGetValue(accountUserName, out objInstagramUser);
							if (objInstagramUser != null)
							{
								try
								{
									Thread thread = new Thread(objInstagramManager.StartUnFollowMultiThreads);
									thread.Start(new object[]
									{
										objInstagramUser
									});
									countThreadControllerFollower++;
								}
								catch (Exception exception)
								{
									Console.WriteLine(exception.StackTrace);
								}
							}
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex.StackTrace);
							JalnotecFileHelper.AppendStringToTextfileNewLine(ex + "  startProcessForUnFollow  in frmLicensing ", FBGlobals.AllExceptionLoggerFilePath);
						}
					}
				}
				catch (Exception ex2)
				{
					JalnotecFileHelper.AppendStringToTextfileNewLine(ex2.Message + "  startProcessForUnFollow  in frmUnFollowerInstagram ", FBGlobals.AllExceptionLoggerFilePath);
					Console.WriteLine(ex2.StackTrace);
				}
			}
		}

		/// <summary>
		/// Releases designer-created components before the base form disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the Load, closing, click and checked handlers; the text
		/// defaults here are what Start actually parses.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnFollowerInstagram));
			txtDaysUnfollow = new TextBox();
			label5 = new Label();
			label6 = new Label();
			chkUnfollowAll = new CheckBox();
			txtMaxDelay = new TextBox();
			txtMinDelay = new TextBox();
			txtThreadCount = new TextBox();
			txtNoOfUnfollowCount = new TextBox();
			btnProcessStart = new Button();
			btnStopProcess = new Button();
			label1 = new Label();
			label3 = new Label();
			label2 = new Label();
			label = new Label();
			txtViewUnfollow = new ListBox();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			groupBox10 = new GroupBox();
			ckkProxy_UnFollow = new CheckBox();
			groupBox5 = new GroupBox();
			groupBox4 = new GroupBox();
			groupBox6 = new GroupBox();
			btnUpdateFollowing = new Button();
			groupBox3 = new GroupBox();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox10.SuspendLayout();
			groupBox5.SuspendLayout();
			groupBox4.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox3.SuspendLayout();
			SuspendLayout();
			txtDaysUnfollow.Location = new System.Drawing.Point(213, 22);
			txtDaysUnfollow.Name = "txtDaysUnfollow";
			txtDaysUnfollow.Size = new System.Drawing.Size(75, 20);
			txtDaysUnfollow.TabIndex = 12;
			txtDaysUnfollow.Text = "0";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(6, 24);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(207, 13);
			label5.TabIndex = 13;
			label5.Text = "Unfollow those who not following Back in :";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(294, 27);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(29, 13);
			label6.TabIndex = 14;
			label6.Text = "days";
			chkUnfollowAll.AutoSize = true;
			chkUnfollowAll.Location = new System.Drawing.Point(500, 24);
			chkUnfollowAll.Name = "chkUnfollowAll";
			chkUnfollowAll.Size = new System.Drawing.Size(81, 17);
			chkUnfollowAll.TabIndex = 25;
			chkUnfollowAll.Text = "Unfollow All";
			chkUnfollowAll.UseVisualStyleBackColor = true;
			chkUnfollowAll.CheckedChanged += new EventHandler(chkUnfollowAll_CheckedChanged);
			txtMaxDelay.Location = new System.Drawing.Point(165, 21);
			txtMaxDelay.Name = "txtMaxDelay";
			txtMaxDelay.Size = new System.Drawing.Size(65, 20);
			txtMaxDelay.TabIndex = 26;
			txtMaxDelay.Text = "70";
			txtMinDelay.Location = new System.Drawing.Point(60, 21);
			txtMinDelay.Name = "txtMinDelay";
			txtMinDelay.Size = new System.Drawing.Size(73, 20);
			txtMinDelay.TabIndex = 27;
			txtMinDelay.Text = "50";
			txtThreadCount.Location = new System.Drawing.Point(82, 20);
			txtThreadCount.Name = "txtThreadCount";
			txtThreadCount.Size = new System.Drawing.Size(74, 20);
			txtThreadCount.TabIndex = 28;
			txtThreadCount.Text = "5";
			txtNoOfUnfollowCount.Location = new System.Drawing.Point(421, 22);
			txtNoOfUnfollowCount.Name = "txtNoOfUnfollowCount";
			txtNoOfUnfollowCount.Size = new System.Drawing.Size(65, 20);
			txtNoOfUnfollowCount.TabIndex = 29;
			txtNoOfUnfollowCount.Text = "10";
			btnProcessStart.Location = new System.Drawing.Point(469, 12);
			btnProcessStart.Name = "btnProcessStart";
			btnProcessStart.Size = new System.Drawing.Size(132, 23);
			btnProcessStart.TabIndex = 34;
			btnProcessStart.Text = "Start";
			btnProcessStart.UseVisualStyleBackColor = true;
			btnProcessStart.Click += new EventHandler(btnProcessStart_Click);
			btnStopProcess.Location = new System.Drawing.Point(607, 12);
			btnStopProcess.Name = "btnStopProcess";
			btnStopProcess.Size = new System.Drawing.Size(146, 23);
			btnStopProcess.TabIndex = 35;
			btnStopProcess.Text = "Stop";
			btnStopProcess.UseVisualStyleBackColor = true;
			btnStopProcess.Click += new EventHandler(btnStopProcess_Click);
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(20, 26);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(34, 13);
			label1.TabIndex = 36;
			label1.Text = "Delay";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(29, 25);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(47, 13);
			label3.TabIndex = 37;
			label3.Text = "Thread :";
			label3.Click += new EventHandler(label3_Click);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(139, 24);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(20, 13);
			label2.TabIndex = 38;
			label2.Text = "To";
			label.AutoSize = true;
			label.Location = new System.Drawing.Point(329, 27);
			label.Name = "label";
			label.Size = new System.Drawing.Size(86, 13);
			label.TabIndex = 39;
			label.Text = "No. of Unfollow: ";
			txtViewUnfollow.FormattingEnabled = true;
			txtViewUnfollow.Location = new System.Drawing.Point(6, 14);
			txtViewUnfollow.Name = "txtViewUnfollow";
			txtViewUnfollow.Size = new System.Drawing.Size(768, 121);
			txtViewUnfollow.TabIndex = 40;
			groupBox1.Controls.Add(txtViewUnfollow);
			groupBox1.Location = new System.Drawing.Point(1, 194);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(780, 150);
			groupBox1.TabIndex = 41;
			groupBox1.TabStop = false;
			groupBox1.Text = "Process logger";
			groupBox2.Controls.Add(groupBox10);
			groupBox2.Controls.Add(groupBox5);
			groupBox2.Controls.Add(groupBox4);
			groupBox2.Controls.Add(groupBox6);
			groupBox2.Location = new System.Drawing.Point(4, 2);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(777, 139);
			groupBox2.TabIndex = 42;
			groupBox2.TabStop = false;
			groupBox2.Text = "Input Settings";
			groupBox2.Enter += new EventHandler(groupBox2_Enter);
			groupBox10.Controls.Add(ckkProxy_UnFollow);
			groupBox10.Location = new System.Drawing.Point(529, 77);
			groupBox10.Name = "groupBox10";
			groupBox10.Size = new System.Drawing.Size(134, 56);
			groupBox10.TabIndex = 42;
			groupBox10.TabStop = false;
			groupBox10.Text = "Proxy";
			ckkProxy_UnFollow.AutoSize = true;
			ckkProxy_UnFollow.Location = new System.Drawing.Point(20, 19);
			ckkProxy_UnFollow.Name = "ckkProxy_UnFollow";
			ckkProxy_UnFollow.Size = new System.Drawing.Size(74, 17);
			ckkProxy_UnFollow.TabIndex = 23;
			ckkProxy_UnFollow.Text = "Use Proxy";
			ckkProxy_UnFollow.UseVisualStyleBackColor = true;
			ckkProxy_UnFollow.CheckedChanged += new EventHandler(ckkProxy_UnFollow_CheckedChanged_1);
			groupBox5.Controls.Add(label3);
			groupBox5.Controls.Add(txtThreadCount);
			groupBox5.Location = new System.Drawing.Point(323, 75);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(200, 58);
			groupBox5.TabIndex = 41;
			groupBox5.TabStop = false;
			groupBox5.Text = "Threads";
			groupBox4.Controls.Add(label1);
			groupBox4.Controls.Add(txtMinDelay);
			groupBox4.Controls.Add(label2);
			groupBox4.Controls.Add(txtMaxDelay);
			groupBox4.Location = new System.Drawing.Point(29, 74);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(288, 59);
			groupBox4.TabIndex = 40;
			groupBox4.TabStop = false;
			groupBox4.Text = "Delay";
			groupBox6.Controls.Add(btnUpdateFollowing);
			groupBox6.Controls.Add(txtDaysUnfollow);
			groupBox6.Controls.Add(txtNoOfUnfollowCount);
			groupBox6.Controls.Add(label5);
			groupBox6.Controls.Add(chkUnfollowAll);
			groupBox6.Controls.Add(label);
			groupBox6.Controls.Add(label6);
			groupBox6.Location = new System.Drawing.Point(29, 19);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new System.Drawing.Size(737, 50);
			groupBox6.TabIndex = 40;
			groupBox6.TabStop = false;
			groupBox6.Text = "Input Setting";
			btnUpdateFollowing.Location = new System.Drawing.Point(592, 17);
			btnUpdateFollowing.Name = "btnUpdateFollowing";
			btnUpdateFollowing.Size = new System.Drawing.Size(132, 23);
			btnUpdateFollowing.TabIndex = 36;
			btnUpdateFollowing.Text = "Update Following List";
			btnUpdateFollowing.UseVisualStyleBackColor = true;
			btnUpdateFollowing.Visible = false;
			btnUpdateFollowing.Click += new EventHandler(btnUpdateFollowing_Click);
			groupBox3.Controls.Add(btnProcessStart);
			groupBox3.Controls.Add(btnStopProcess);
			groupBox3.Location = new System.Drawing.Point(4, 147);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(777, 41);
			groupBox3.TabIndex = 43;
			groupBox3.TabStop = false;
			groupBox3.Text = "Submit Action";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(132, 173, 239);
			ClientSize = new System.Drawing.Size(782, 351);
			Controls.Add(groupBox3);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "frmUnFollowerInstagram";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Unfollow";
			FormClosing += new FormClosingEventHandler(frmUnFollowerInstagram_FormClosing);
			FormClosed += new FormClosedEventHandler(frmUnFollowerInstagram_FormClosed);
			Load += new EventHandler(frmUnFollowerInstagram_Load);
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox10.ResumeLayout(false);
			groupBox10.PerformLayout();
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox3.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
