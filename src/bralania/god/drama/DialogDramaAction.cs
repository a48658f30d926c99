/*
 * Runs a dialog scene: the action opens the dialog box view, waits until its root object exists,
 * and then hands each DialogContent to the box's controller in turn. A content line holds the
 * sequence until its Over is called. Over reports whether more lines follow by asking the owning
 * action, which sets its finish flag as soon as the last line is shown. Skip only closes the
 * dialog view.
 */
using System.Collections;
using System.Collections.Generic;
using bralania.god.common;
using UnityEngine;

namespace bralania.god.drama
{
	public class DialogDramaAction : DramaAction
	{
		/// <summary>
		/// Becomes true once the last content line has been shown; it is never reset, so each
		/// instance runs its sequence once.
		/// </summary>
		private bool contentFinish;

		private List<DialogContent> contentList = new List<DialogContent>();

		private DialogDramaAction() {}
		
		public static DialogDramaAction Create(DramaActionParam.DialogParam param)
		{
			var action = new DialogDramaAction();
			action.Init(param);
			return action;
		}
		
		public override IEnumerator Run ()
		{
			yield return null;
			God.ViewManager.OpenView(ViewKeys.DIALOG_BOX, null);
			GameObject viewRoot = null;
			// The view may not be built yet in the frame it is opened, so the root is polled once
			// per frame until it exists.
			while(viewRoot == null)
			{
				viewRoot = God.ViewManager.GetView(ViewKeys.DIALOG_BOX).ViewRoot;
				yield return null;
			}
			DialogBoxController controller = viewRoot.GetComponent<DialogBoxController>();
			var cl = contentList.Count;
			for(var i = 0; i < cl; i++)
			{
				var content = contentList[i];
				controller.UpdateContent(content);
				// The flag is set before waiting on the last line, so that line's Over already
				// returns false; with three lines, Over returns true for the first two and false
				// for the third. With an empty list the loop never runs and the flag stays false.
				if(i == (cl-1))
				{
					contentFinish = true;
				}
				yield return content.WaitOver();
			}
			yield return null;
		}

		/// <summary>
		/// Read by DialogContent.Over to tell the UI whether another line will follow.
		/// </summary>
		internal bool HasNext()
		{
			return !contentFinish;
		}
		
		private void Init(DramaActionParam.DialogParam param)
		{
			foreach(var item in param.Contents)
			{
				contentList.Add(DialogContent.Create(this, item));
			}
		}

		public override void Skip ()
		{
			God.ViewManager.CloseView(ViewKeys.DIALOG_BOX);
		}
	}
	

	/// <summary>
	/// One line of dialog, exposing its parameter's bust, side and text to the dialog box and
	/// holding the Run loop until Over is called.
	/// </summary>
	public class DialogContent
	{
		private DialogDramaAction action;
		private DramaActionParam.DialogParam.DialogContentParam param;
		private bool settedover;
		
		private DialogContent () {}
		
		public static DialogContent Create(DialogDramaAction action, DramaActionParam.DialogParam.DialogContentParam param)
		{
			var obj = new DialogContent
			{
				action = action,
				param = param
			};
			return obj;
		}
		
		public string BustID
		{
			get
			{
				return param.BustID;
			}
		}
		
		public string BustName
		{
			get
			{
				return param.BustName;
			}
		}
		
		public int Side
		{
			get
			{
				return param.Side;
			}
		}
		
		public string Content
		{
			get
			{
				return param.Content;
			}
		}
		
		/// <summary>
		/// Marks this line as done, which releases WaitOver on its next poll, and returns whether
		/// the dialog still has lines after this one.
		/// </summary>
		public bool Over()
		{
			settedover = true;
			return action.HasNext();
		}
		
		/// <summary>
		/// Polls the flag once per frame; if Over is never called, Run stays on this line.
		/// </summary>
		internal IEnumerator WaitOver()
		{
			while(!settedover)
				yield return null;
		}
	}
}
