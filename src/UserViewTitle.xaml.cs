/*
 * Shows a view's title strip: a background brush, a time/date text, on/off status marks for error,
 * sync and audio send/receive, and one mark for the current playback state. setPlayState keeps
 * only one playback mark visible by hiding the mark for the state and step it stored on the
 * previous call, then showing the new one and storing the new pair, which PlayStatus and PlayStep
 * expose. Only the strTimeDate getter switches to the dispatcher thread when called from another
 * thread; the setter and every other property touch WPF elements directly, which WPF allows only
 * on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CALRIVEX.monitor.InformationBar
{
	//---生放送・プレイ・逆転・一時停止・早送り・巻き戻し
	public enum PlayState
	{
		/// <summary>
		/// setPlayState takes plain ints and compares them to casts of these members, so the values
		/// follow declaration order, Live 0 to Rew 5, and reordering the members changes what
		/// callers' numbers mean.
		/// </summary>
		Live,
		Play,
		Reverse,
		Pause,
		FF,
		Rew
	}

	public partial class UserViewTitle : UserControl
	{
		//---------------------------------------------------------
		//ゲットメソッド セットメソッド

		//---ユーザータイトルの色
		public Brush UCTitleColor
		{
			get { return this.TitleGrid.Background; }
			set { this.TitleGrid.Background = value; }
		}
		//---タイム＆日付
		public string strTimeDate
		{
			get
			{
				string strVal = null;

				// CheckAccess is true on the thread that owns lblTime, so the text can be read
				// directly.
				if (this.lblTime.Dispatcher.CheckAccess())
				{
					strVal = this.lblTime.Text;
				}
				else
				{
					// The lambda writes into the captured local, and Dispatcher.Invoke blocks
					// until it has run at Render priority, so strVal is filled before the return
					// below.
					System.Action theAction = () =>
					{
						strVal = this.lblTime.Text;
					};
					this.lblTime.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, theAction);
				}

				return strVal;
			}
			set
			{
				// Unlike the getter, this writes without a thread check.
				this.lblTime.Text = value;
			}
		}
		//---タイム＆日付前景色
		public Brush TimeDateForeColor
		{
			get { return this.lblTime.Foreground; }
			set { this.lblTime.Foreground = value; }
		}
		//---タイム＆日付の表示
		public Visibility strTimeDate_Visible
		{
			get { return lblTime.Visibility; }
			set { this.lblTime.Visibility = value; }
		}

		public int PlayStatus
		{
			get { return playStatus; }
		}
		/// <summary>
		/// Zero equals PlayState.Live, which has no mark, so the first setPlayState call has
		/// nothing to hide.
		/// </summary>
		private int playStatus = 0;

		public int PlayStep
		{
			get { return playStep; }
		}
		/// <summary>
		/// Used only with FF and Rew, where 1 to 7 pick the matching FF or Rew mark.
		/// </summary>
		private int playStep = 0;

		//エラーマーク
		public Visibility ErrorMark_Visible
		{
			get { return ErrorMark.Visibility; }
			set { ErrorMark.Visibility = value; }
		}
		//同期マーク
		public Visibility Sync_Mark_Visible
		{
			get { return MarkSync.Visibility; }
			set { MarkSync.Visibility = value; }
		}
		//受信音声マーク
		public Visibility AudioRcvMark_Visible
		{
			get { return AudioRcvMark.Visibility; }
			set { AudioRcvMark.Visibility = value; }
		}
		//送信音声マーク
		public Visibility AudioSndMark_Visible
		{
			get { return AudioSndMark.Visibility; }
			set { AudioSndMark.Visibility = value; }
		}
		//受信音声エラーマーク
		public Visibility AudioRcvErrorMark_Visible
		{
			get { return AudioRcvErrorMark.Visibility; }
			set { AudioRcvErrorMark.Visibility = value; }
		}
		//送信音声エラーマーク
		public Visibility AudioSndErrorMark_Visible
		{
			get { return AudioSndErrorMark.Visibility; }
			set { AudioSndErrorMark.Visibility = value; }
		}

		//---------------------------------------------------------
		public UserViewTitle()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 再生状態のマークの表示/非表示
		/// </summary>
		/// <param name="state">再生状態</param>
		/// <param name="step">再生スピード</param>
		public void setPlayState(int state, int step)
		{
			// 現在の表示状態を削除
			switch (playStatus)
			{
				// Hides the single mark shown by the previous call, found from the stored state
				// and step rather than the new arguments.
				case (int)PlayState.Play:
					PlayMark.Visibility = System.Windows.Visibility.Hidden;
					break;
				case (int)PlayState.Reverse:
					ReverseMark.Visibility = System.Windows.Visibility.Hidden;
					break;
				case (int)PlayState.Pause:
					PauseMark.Visibility = System.Windows.Visibility.Hidden;
					break;
				case (int)PlayState.FF:
					// 状態を削除
					switch (playStep)
					{
						// A stored step outside 1 to 7 matches no case, so no FF mark is hidden.
						case 1:
							FFMark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 2:
							FF2Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 3:
							FF3Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 4:
							FF4Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 5:
							FF5Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 6:
							FF6Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 7:
							FF7Mark.Visibility = System.Windows.Visibility.Hidden;
							break;
					}
					break;
				case (int)PlayState.Rew:
					// 状態を削除
					switch (playStep)
					{
						case 1:
							RewMark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 2:
							Rew2Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 3:
							Rew3Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 4:
							Rew4Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 5:
							Rew5Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 6:
							Rew6Mark.Visibility = System.Windows.Visibility.Hidden;
							break;

						case 7:
							Rew7Mark.Visibility = System.Windows.Visibility.Hidden;
							break;
					}
					break;
				// Live has no mark, and a stored state outside 0 to 5 also falls through without
				// hiding anything.
				case (int)PlayState.Live:	// 何もしない
					break;
			}

			// 渡されたステートに応じた表示
			switch (state)
			{
				// Shows the mark for the new state. Example: after setPlayState(4, 3) has shown
				// FF3Mark, setPlayState(3, 0) hides FF3Mark in the switch above, shows PauseMark
				// here and stores 3 and 0.
				case (int)PlayState.Play:
					PlayMark.Visibility = System.Windows.Visibility.Visible;
					break;
				case (int)PlayState.Reverse:
					ReverseMark.Visibility = System.Windows.Visibility.Visible;
					break;
				case (int)PlayState.Pause:
					PauseMark.Visibility = System.Windows.Visibility.Visible;
					break;
				case (int)PlayState.FF:
					// A step outside 1 to 7 shows no FF mark, yet the step is still stored below.
					switch (step)
					{
						case 1:
							FFMark.Visibility = System.Windows.Visibility.Visible;
							break;
						case 2:
							FF2Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 3:
							FF3Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 4:
							FF4Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 5:
							FF5Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 6:
							FF6Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 7:
							FF7Mark.Visibility = System.Windows.Visibility.Visible;
							break;
					}
					break;
				case (int)PlayState.Rew:
					switch (step)
					{
						case 1:
							RewMark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 2:
							Rew2Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 3:
							Rew3Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 4:
							Rew4Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 5:
							Rew5Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 6:
							Rew6Mark.Visibility = System.Windows.Visibility.Visible;
							break;

						case 7:
							Rew7Mark.Visibility = System.Windows.Visibility.Visible;
							break;
					}
					break;
				// Live and any state outside 0 to 5 show nothing but are still stored.
				case (int)PlayState.Live:	// 何もしない
					break;
			}

			// 現在の再生状態を反映
			playStatus = state;
			// These are written only after both switches, because the hiding switch must read the
			// previous state and step; the next call uses these values to find the mark to hide.
			playStep = step;
		}
	}
}
