/*
 * Runs the line watch and the trouble watch over a set of terminals. CheckLineThread and
 * CheckTroubleThread each pick the terminals to watch, reset the shared SupervisionFlg counters
 * and queue one thread-pool work item per terminal, waiting while the running count has reached
 * the allowed count. Each line worker pings its terminal, records a failure in LineAbnormalList,
 * batches abnormal mails, raises the popup and display events and writes one record line, all
 * under m_lockAddLineDataObject. The worker that brings LineWatchFinishCount up to
 * LineWatchAllCount sends the end mail and signals the end event, so the counters must be reset
 * before any item is queued.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;

using SupervisionTool.Forms;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Commons;
using SupervisionTool.Transmissions;
using SupervisionTool.Displays;

/// <summary>
/// 親画面
/// </summary>
namespace SupervisionTool.Displays
{
	public partial class Parent : ParentDisplay
	{
		/// <summary>
		///  ライン監視を開始する
		/// </summary>
		public void CheckLineThread()
		{
			// Any exception here, including the missing-settings case and an unknown manual
			// terminal number, is logged and shown as an error message; items already queued keep
			// running.
			try
			{
				// ﾕｰｻﾞｰ処理制限用
				SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;

				// 設定ファイルより監視処理に必要な情報を取得
				g_sLineOverwatchThreadData = GetConfigDataForOverwatch(true);
				// A null result means the settings the watch needs are absent; throwing skips
				// everything below, so no terminal is queued and the start time is not updated.
				if (g_sLineOverwatchThreadData == null)
				{
					// 監視処理に必要な設定項目が存在していない場合エラー
					throw new ApplicationException(MessageCommon.MsgWarOverWatchDataNotFound.Replace("[ReplaceString]", MessageCommon.MsgLineWatch));
				}
				SupervisionFlg.LineWatchStartDateTime = DateTime.Now;

				// メールの一時ファイルが残っていたら削除する
				string strWorkMailFilePath = SSCommon.CreateMailWorkFileName(true);
				// Workers pass this same path to CreateMailAbnormalMsg and later read it back with
				// StreamFileRead, so a leftover from an earlier run is removed before any worker
				// uses it.
				if (File.Exists(strWorkMailFilePath))
				{
					File.Delete(strWorkMailFilePath);
				}

				// Both LineWatchAllCount and the queue loop take their length from this array, so
				// it must list exactly the terminals that will be queued.
				string[] strTermList = null;
				// Auto or Manual
				//--------------------------

				// Manual
				if (!SupervisionFlg.LineThreadType)
				{
					// Each manually chosen number must also be a key of TerminalList, or the
					// indexer below throws KeyNotFoundException and the run ends in the catch
					// block.
					strTermList = MainDataList.ManualLineTerminalList.Keys.ToArray();

					MainDataList.LineAllTerminalList.Clear();
					for (int intCnt = 0; intCnt < strTermList.Length; intCnt++)
					{
						TerminalDataList terminalData = MainDataList.TerminalList[strTermList[intCnt]];
						MainDataList.LineAllTerminalList.Add(strTermList[intCnt], terminalData);
					}
				}
				// Auto
				else if(SupervisionFlg.LineThreadType)
				{
					List<string> tmpList = new List<string>();
					MainDataList.LineAllTerminalList.Clear();
					// The transmission setting is turned into the key of IPAddressVersion, and
					// that key is compared with each terminal's NE_IP_VERSION below.
					string transmissionValue = MainDataList.SystemData.Transmission;
					//伝送機器の設定値のKEYを取得する
					string key = SSCommon.GetDicsStringKey(ComboBoxItems.IPAddressVersion, transmissionValue);
					TerminalDataList terminalData;
					foreach (string keyString in MainDataList.TerminalList.Keys)
					{
						terminalData = MainDataList.TerminalList[keyString];
						// Only matching terminals are kept, so in Auto mode LineAllTerminalList
						// and strTermList hold the same numbers, in TerminalList's enumeration
						// order.
						if (terminalData.TerminalData["NE_IP_VERSION"] == key)
						{
						    // 伝送機器の設定に一致する端末だけを複製する
							MainDataList.LineAllTerminalList.Add(keyString, terminalData);
                            tmpList.Add(keyString);
						}
					}
					//配列化する
					strTermList = tmpList.ToArray();
				}

				// 監視開始コントロール変更
				SupervisionFlg.LineThreadStatus = SupervisionFlg.THREAD_STATUS.START;

				// With an empty list the count is 0 and the loop below queues nothing, so no
				// worker reaches the last-worker branch that sends the end mail.
				SupervisionFlg.LineWatchAllCount       = strTermList.Length;
				SupervisionFlg.LineWatchFinishCount    = 0;
				SupervisionFlg.LineAbnormalTermCount   = 0;
				SupervisionFlg.LineWatchThreadCount    = 0;

				// The display-init event is signalled only in foreground mode and only when its
				// handle is non-zero; a failed SetEvent is logged with the Win32 error and the run
				// continues.
				if(!SupervisionFlg.Background && IntPtr.Zero != SSCommon.g_hLineMsgDispIniEvent) {
					if (!SSCommon.SetEvent(SSCommon.g_hLineMsgDispIniEvent)) {
						SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineMsgDispIniEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
					}
				}

				// ラインSW状態異常警告用ブロック
				lock (m_lockAddLineDataObject)
				{
					// Cleared under the same lock the workers hold when they add to the list.
					MainDataList.LineAbnormalList.Clear();
				}

				Int32 iThreadIntervalTime = MainDataList.SupervisionReadOnly.iThreadIntervalTime;
				// The cap comes from the terminal count and the configured thread count; a cap of
				// 0 skips the wait loop and makes the status check break before anything is
				// queued.
				SupervisionFlg.AddedThreadCountForLineWatch = AddedWatchThreadCount(strTermList.Length, MainDataList.SupervisionReadOnly.iLineWatchThreadCount);

				SSCommon.GCCollect();
				// Reset before queuing; workers increment it under the lock and send one mail each
				// time it reaches iMailJoinCountLine.
				m_SendLineMailCount = 0;

				// 端末監視
				for (int intCnt = 0; intCnt < strTermList.Length; intCnt++)
				{
					// 監視スレッド数よりスレッド数が多い場合は待機
					while (SupervisionFlg.AddedThreadCountForLineWatch != 0)
					{
						// Example: with a cap of 4 and 4 items running, the loop sleeps in 100 ms
						// steps until a worker's finally block brings the count down to 3.
						if (SupervisionFlg.LineWatchThreadCount < SupervisionFlg.AddedThreadCountForLineWatch) break;
						System.Threading.Thread.Sleep(100);
					}

					// ユーザー操作
					// 制限 or スレッド処理終了
					if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.LineThreadStatus
					 || SupervisionFlg.THREAD_STATUS.END		   == SupervisionFlg.LineThreadStatus
					 || SupervisionFlg.AddedThreadCountForLineWatch == 0)
					{
						// The remaining terminals are never queued; items already queued still run
						// and check the status themselves.
						break;
					}
					lock (m_lockAddLineDataObject)
					{
						// Counted before queuing, so an item still waiting in the pool already
						// takes up a slot; the worker's finally block gives the slot back.
						SupervisionFlg.LineWatchThreadCount++;
					}

					// 監視スレッド実行
					System.Threading.ThreadPool.QueueUserWorkItem(CheckLineOneTermThread,strTermList[intCnt]);
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}

		/// <summary>
		/// ライン監視スレッド実行
		/// </summary>
		/// <param name="state">要求：監視対象の端末番号</param>
		public void CheckLineOneTermThread(Object state)
		{
			// Set once this worker has added to LineWatchFinishCount, so the catch block does not
			// add it a second time.
			bool bFinishCounted = false;
			try
			{
				// ユーザー操作
				// 制限 or スレッド処理終了
				if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.LineThreadStatus
				 || SupervisionFlg.THREAD_STATUS.END		   == SupervisionFlg.LineThreadStatus)
				{
					// An early return here is not counted in LineWatchFinishCount; the finally
					// block still releases the thread slot.
					return;
				}

				// ベースセンター取得
				StringBuilder sb = new StringBuilder(); 
				sb.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));
				string strBase;
				if (SupervisionFlg.LineThreadType)
				{
					// Auto mode writes "B" and Manual mode writes "A" into the second field of the
					// record line.
					strBase = "B";
				}
				else
				{
					strBase = "A";
				}

				AbnormalDataList aDataList = new AbnormalDataList();
				// The terminal number comes from the queued state; a number missing from
				// TerminalList throws and goes to the catch block.
				aDataList.TerminalNumber = SSCommon.TryParseString(state);
				TerminalDataList terminalData = MainDataList.TerminalList[aDataList.TerminalNumber];

				string strNodeNo	  = terminalData.TerminalData["BI_NODE_NO"];
				string strTerminalName= terminalData.TerminalData["BI_DEVICE_NAME"];
				string strLocation	  = terminalData.TerminalData["BI_LOCATION"];
				string strStationType = terminalData.TerminalData["BI_DEVICE_TYPE"];
				// "2" is written to the record unless a ping reply succeeds, which sets it to "1";
				// the link and SMC fields stay empty in this method.
				string result	   = "2";
				string resultType	  = String.Empty;
				string strLinkStatus  = String.Empty;
				string strLinkType	  = String.Empty;
				string strSMCStatus	  = String.Empty;

				// 送信先IPアドレスを確定する。
				aDataList.Success = true;
				// With IPv4 transmission the IPv4 address is used and a terminal whose
				// NE_IP_VERSION is "2" fails without a ping; any other transmission value uses the
				// IPv6 address and rejects "1".
				if ("IPv4" == MainDataList.SystemData.Transmission)
				{
					aDataList.IPAddress = terminalData.TerminalData["NE_IPV4_SRC_ADDR"];

					if ("2" == terminalData.TerminalData["NE_IP_VERSION"])
					{
						aDataList.Success = false;
					}
				}
				else
				{
					aDataList.IPAddress = terminalData.TerminalData["NE_IPV6_SRC_ADDR"];

					if ("1" == terminalData.TerminalData["NE_IP_VERSION"])
					{
						aDataList.Success = false;
					}
				}
				if (aDataList.Success)
				{
					try
					{
						// データ送信処理
						Ping clsPing = new Ping();
						int iTimeout = MainDataList.SupervisionReadOnly.iLineWatchPingTimeout;

						// Each attempt waits up to iLineWatchPingTimeout; with 3 retries and a
						// 1000 ms timeout, an unreachable terminal holds its worker for about 3
						// seconds.
						for (int intCnt = 0; intCnt < MainDataList.SupervisionReadOnly.iLineWatchPingRetryCount; intCnt++)
						{
							// ユーザー操作
							// 制限
							if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.LineThreadStatus)
							{
								// A close request stops the retries and counts the terminal as
								// failed.
								aDataList.Success = false;
								break;
							}
							PingReply clsReply = clsPing.Send(aDataList.IPAddress, iTimeout);
							if (IPStatus.Success == clsReply.Status)
							{
								// The timestamp is restarted at the successful reply, replacing
								// the one taken when the worker began.
								sb.Clear();
								sb.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));

								result		   = "1";
								aDataList.Success = true;
								break;
							}
							else
							{
								aDataList.Success = false;
							}
						}
						clsPing.Dispose();
					}
					catch (PingException)
					{
						// A PingException marks the terminal failed without a log line; any other
						// exception is logged with the address.
						aDataList.Success = false;
					}
					catch (Exception ex)
					{
						SSCommon.WriteLog("Exception::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "IPAddress=[" + aDataList.IPAddress + "]:"  + ex);
						aDataList.Success = false;
					}
				}
				else
				{
					aDataList.Success = false;
					aDataList.ResultType = "a";
				}

				// Everything to the end of the try block runs under this lock, so mail batching,
				// the abnormal list, the finish count and the last-worker check happen one worker
				// at a time.
				lock (m_lockAddLineDataObject)
				{
					// 監視異常結果
					if (!aDataList.Success)
					{
						aDataList.ResultType = "c";
						if (g_sLineOverwatchThreadData.bMailSend)
						{
							string strMailFilePath = SSCommon.CreateMailWorkFileName(true);
							// メールボディ部作成
							SSCommon.CreateMailAbnormalMsg(strMailFilePath
														 , strNodeNo
														 , strTerminalName
														 , strLocation
														  , string.Empty
														 );
							// メール送信処理 

							m_SendLineMailCount++;
							// Example: with iMailJoinCountLine 3, the first two failures only call
							// CreateMailAbnormalMsg; the third also sends the header plus the file
							// text and resets the count to 0.
							if (m_SendLineMailCount >= MainDataList.SupervisionReadOnly.iMailJoinCountLine)
							{
								SMTPCommon clsSMTPCommon = new SMTPCommon(g_sLineOverwatchThreadData);
								string mailContents = SSCommon.CreateMailHeaderMsg(true, SSCommon.GetMailDateTimeString(DateTime.Now), false);
								mailContents += SSCommon.StreamFileRead(strMailFilePath);
								// 送信処理に必要な情報を受け渡し
								object[] pram = new object[3];
								pram[0] = false;		// TEST送信かの判断
								pram[1] = mailContents;
								pram[2] = SSConstLanguage.LanguageData.MailSendTitleLineAbnormal;

								// 送信用スレッドの立ち上げ
								m_ThreadMailLine = new Thread(clsSMTPCommon.ResultMailSendThread);
								// The mail goes out on its own thread with the parameters false
								// (not a test send), the body and the line-abnormal title, so this
								// worker does not wait for SMTP while it holds the lock.
								m_ThreadMailLine.Start(pram);

								m_SendLineMailCount = 0;

								// 処理が終わっていたらファイルを削除する
								if (File.Exists(strMailFilePath))
								{
									// The file text is already held in mailContents, so the file
									// is removed once the send thread has started.
									File.Delete(strMailFilePath);
								}

								// 送信エラーメッセージが残っていたらユーザーに知らせる
								if (!String.IsNullOrEmpty(SSCommon.g_strMailSendErrMessageBox)
									&& IntPtr.Zero != SSCommon.g_hExceptionMsgEvent
									&& !SSCommon.SetEvent(SSCommon.g_hExceptionMsgEvent))
								{
									// SetEvent runs only when an error message is pending and the
									// handle is non-zero; a failure is only logged.
									SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
								}
							}
						}
					}

						Boolean bMessageBoxOpen = false;
						lock (m_lockAddLineDataObject)
						{
							// The first result per terminal number is kept, and a duplicate number
							// leaves the existing entry.
							if (!MainDataList.LineAbnormalList.ContainsKey(aDataList.TerminalNumber))
							{
								MainDataList.LineAbnormalList.Add(aDataList.TerminalNumber, aDataList);
							}
						}
						// Counted here, and bFinishCounted is set, so an exception later in the
						// method does not count this worker again.
						SupervisionFlg.LineWatchFinishCount++;
						bFinishCounted = true;

						// 異常端末検出時のポップアップ表示判定
						if (!aDataList.Success)
						{
							// In background mode every failure requests the popup; in foreground
							// it is requested only when bPopupShow is on and no line popup is
							// pending, which PopupMsgLine marks.
							if (SupervisionFlg.Background)
							{
								strLineAbnormalNode = strTerminalName;
								bMessageBoxOpen = true;
							}
							else if (g_sLineOverwatchThreadData.bPopupShow &&
								!SupervisionFlg.PopupMsgLine) {
							    strLineAbnormalNode = strTerminalName;
							    SupervisionFlg.PopupMsgLine = true;
							    bMessageBoxOpen = true;
							}

							SupervisionFlg.LineAbnormalTermCount++;
						}
						if (bMessageBoxOpen &&
							!SSCommon.SetEvent(SSCommon.g_hLineMsgStartEvent))
						{
							// Clearing the pending flag when SetEvent fails lets a later failure
							// request the popup again.
							SupervisionFlg.PopupMsgLine = false;
							SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineMsgStartEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
						}
						// 監視結果ログ出力
						sb.Append("&&&");
						// Record fields are joined by "&&&" in this order: time, A/B, node number,
						// name, location, device type, address, result, link status, link type,
						// SMC status.
						sb.Append(strBase);
						sb.Append("&&&");
						sb.Append(strNodeNo);
						sb.Append("&&&");
						sb.Append(strTerminalName);
						sb.Append("&&&");
						sb.Append(strLocation);
						sb.Append("&&&");
						sb.Append(strStationType);
						sb.Append("&&&");
						sb.Append(aDataList.IPAddress);
						sb.Append("&&&");
						sb.Append(result);
						sb.Append("&&&");
						sb.Append(strLinkStatus);
						sb.Append("&&&");
						sb.Append(strLinkType);
						sb.Append("&&&");
						sb.Append(strSMCStatus);

						// The record file name is built from the time of writing, not from the
						// watch start time.
						String TIMING_RECORD_FILE = SSCommon.CreateLineOverWatchRecordFileName(DateTime.Now);
						Logger.Instance.log(TIMING_RECORD_FILE,sb.ToString());

						// 全端末の監視が完了していない場合
						if(SupervisionFlg.LineWatchFinishCount < SupervisionFlg.LineWatchAllCount) {
								// 終了要求中は監視終了を通知する
							if(SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.LineThreadStatus) {
							    // Under a close request each worker that is not the last signals
							    // the end event; otherwise, unless the status is END, each one
							    // signals the display-start event in foreground mode.
							    if (IntPtr.Zero != SSCommon.g_hLineMsgEndEvent &&
							        !SSCommon.SetEvent(SSCommon.g_hLineMsgEndEvent)) {
							        SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineMsgEndEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
							    }
							}else if(SupervisionFlg.THREAD_STATUS.END			 != SupervisionFlg.LineThreadStatus) {
								if(!SupervisionFlg.Background && IntPtr.Zero != SSCommon.g_hLineMsgDispStaEvent &&
									!SSCommon.SetEvent(SSCommon.g_hLineMsgDispStaEvent))
								{
									SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineMsgDispStaEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
								}
							}
						}else{
						    // Only the worker that brings the finish count up to the total reaches
						    // this branch, so the end mail and the end event go out once per run.
						    SendWatchEndMail(true);
						    if(IntPtr.Zero != SSCommon.g_hLineMsgEndEvent &&
								!SSCommon.SetEvent(SSCommon.g_hLineMsgEndEvent))
							{
									SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hLineMsgEndEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
							}
						}
				} // lock (m_lockAddLineDataObject)
			}
			catch (Exception ex)
			{
				// 障害を発生させないため処理のオワリを知らせておく
				// Counted once, under the workers' lock; a worker that threw as the last one still
				// ends the watch.
				lock (m_lockAddLineDataObject)
				{
					// Example: with 5 terminals and 4 already counted, a fifth worker that throws
					// before counting brings the count to 5, so it sends the end mail and signals
					// the end event.
					if (!bFinishCounted && ++SupervisionFlg.LineWatchFinishCount >= SupervisionFlg.LineWatchAllCount)
					{
						SendWatchEndMail(true);
						SSCommon.SetEvent(SSCommon.g_hLineMsgEndEvent);
					}
				}
				SSCommon.WriteLog("Exception::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
				return;
			}
			finally {
				lock (m_lockAddLineDataObject)
				{
					// The finally block runs after every return as well, so each queued item gives
					// back exactly the one slot taken for it before queuing.
					SupervisionFlg.LineWatchThreadCount--;
				}
			}
		}

		/// <summary>
		///  不具合監視を開始する
		/// </summary>
        public void CheckTroubleThread()
		{
			// Follows the same steps as CheckLineThread, but with the trouble settings, counters,
			// lists and m_lockAddTroubleDataObject, and it queues CheckTroubleOneTermThread.
			try
			{
				// ﾕｰｻﾞｰ処理制限用
				SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.INIT;

				// 設定ファイルより監視処理に必要な情報を取得
				g_sTroubleOverwatchThreadData = GetConfigDataForOverwatch(false);
				if (g_sTroubleOverwatchThreadData == null)
				{
					// 監視処理に必要な設定項目が存在していない場合エラー
					throw new ApplicationException(MessageCommon.MsgWarOverWatchDataNotFound.Replace("[ReplaceString]",MessageCommon.MsgTroubleWatch));
				}
				SupervisionFlg.TroubleWatchStartDateTime = DateTime.Now;
				// The overall trouble result starts as true for each run.
				SupervisionFlg.blnTroubleOverWatchResult = true;

				// メールの一時ファイルが残っていたら削除する
				string strWorkMailFilePath = SSCommon.CreateMailWorkFileName(false);
				if (File.Exists(strWorkMailFilePath))
				{
					File.Delete(strWorkMailFilePath);
				}

				string[] strTermList = null;
				// Auto or Manual
				//--------------------------

				// Manual
				if (!SupervisionFlg.TroubleThreadType)
				{
					// Each manually chosen number must be a key of TerminalList, or the indexer
					// throws and the run ends in the catch block.
					strTermList = MainDataList.ManualTroubleTerminalList.Keys.ToArray();

					MainDataList.TroubleAllTerminalList.Clear();
					for (int intCnt = 0; intCnt < strTermList.Length; intCnt++)
					{
						TerminalDataList terminalData = MainDataList.TerminalList[strTermList[intCnt]];
						MainDataList.TroubleAllTerminalList.Add(strTermList[intCnt], terminalData);
					}
				}
				// Auto
				else if(SupervisionFlg.TroubleThreadType)
				{
					List<string> tmpList = new List<string>();
					MainDataList.TroubleAllTerminalList.Clear();
					string transmissionValue = MainDataList.SystemData.Transmission;
					//伝送機器の設定値のKEYを取得する
					string key = SSCommon.GetDicsStringKey(ComboBoxItems.IPAddressVersion, transmissionValue);
					foreach (string keyString in MainDataList.TerminalList.Keys)
					{
						TerminalDataList terminalData = MainDataList.TerminalList[keyString];
						if (terminalData.TerminalData["NE_IP_VERSION"] == key)
						{
						    // 伝送機器の設定に一致する端末だけを複製する
							MainDataList.TroubleAllTerminalList.Add(keyString, terminalData);
                            tmpList.Add(keyString);
						}
					}
					//配列化する
					strTermList = tmpList.ToArray();
				}


				// 監視開始コントロール変更
				SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.START;

				// Reset before any item is queued, because each worker compares the finish count
				// with the total.
				SupervisionFlg.TroubleWatchAllCount    = strTermList.Length;
				SupervisionFlg.TroubleWatchFinishCount = 0;
				SupervisionFlg.TroubleAbnormalTermCount= 0;
				SupervisionFlg.TroubleWatchThreadCount = 0;

				if(!SupervisionFlg.Background && IntPtr.Zero != SSCommon.g_hTroubleMsgDispIniEvent) {
					if (!SSCommon.SetEvent(SSCommon.g_hTroubleMsgDispIniEvent))
					{
						SSCommon.WriteLog("Error::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::SetEvent g_hTroubleMsgDispIniEvent GetLastWin32Error=[" + Marshal.GetLastWin32Error() + "]");
					}
				}

				// 不具合状態異常警告用ブロック
                lock (m_lockAddTroubleDataObject)
				{
					MainDataList.TroubleAbnormalList.Clear();
				}

				Int32 iThreadIntervalTime = MainDataList.SupervisionReadOnly.iThreadIntervalTime;
				// A cap of 0 means the loop below queues no terminal.
				SupervisionFlg.AddedThreadCountForTroubleWatch = AddedWatchThreadCount(strTermList.Length, MainDataList.SupervisionReadOnly.iTroubleWatchThreadCount);

				SSCommon.GCCollect();
				m_SendTroubleMailCount = 0;

				// 端末監視
				for (int intCnt = 0; intCnt < strTermList.Length; intCnt++)
				{
					// 監視スレッド数よりスレッド数が多い場合は待機
					while (SupervisionFlg.AddedThreadCountForTroubleWatch != 0)
					{
						// Polls every 100 ms until a running trouble worker frees a slot.
						if (SupervisionFlg.TroubleWatchThreadCount < SupervisionFlg.AddedThreadCountForTroubleWatch) break;
						System.Threading.Thread.Sleep(100);
					}

					// ユーザー操作
					// 制限 or スレッド処理終了
					if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus
					 || SupervisionFlg.THREAD_STATUS.END		   == SupervisionFlg.TroubleThreadStatus
					 || SupervisionFlg.AddedThreadCountForTroubleWatch == 0)
					{
						break;
					}
					lock (m_lockAddTroubleDataObject)
					{
						// Counted before queuing, under the lock the trouble workers use, so a
						// waiting item already takes up a slot.
						SupervisionFlg.TroubleWatchThreadCount++;
					}

					// 監視スレッド実行
					System.Threading.ThreadPool.QueueUserWorkItem(CheckTroubleOneTermThread,strTermList[intCnt]);
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::" + typeof(Parent).Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(ex.Message);
			}
		}
	}
}
