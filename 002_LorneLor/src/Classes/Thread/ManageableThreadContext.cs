/*
 * Carries the shared state between a piece of background work and whoever watches it: input
 * Parameters, a Stop flag, an error flag and a feedback text. Setting HasError or FeedBack stores
 * the value and then raises onError or onFeedback. Finish raises onFinished. Handlers are kept in
 * private delegate fields through explicit add/remove accessors.
 */
using System;

namespace LorneLor.Classes.Thread
{
   internal class ManageableThreadContext
    {
        #region Events
        /// <summary>
        /// Backing delegates for the three public events; the property setters and Finish invoke
        /// these fields directly.
        /// </summary>
        EventHandler feedbackChanged;
        EventHandler finished;
        EventHandler errorOccured;

        internal event EventHandler onFeedback
        {
            add
            {
                feedbackChanged += value;
            }
            remove
            {
                feedbackChanged -= value;
            }
        }

        internal event EventHandler onFinished
        {
            add
            {
                finished += value;
            }
            remove
            {
                finished -= value;
            }
        }

        internal event EventHandler onError
        {
            add
            {
                errorOccured += value;
            }
            remove
            {
                errorOccured -= value;
            }
        }

        #endregion

        string feedback;
        bool error;

        internal object[] Parameters
        {
            get;
            set;
        }

        internal bool HasError
        {
            get { return error; }
            // Raises onError on every assignment, including false or an unchanged value, so
            // handlers should read HasError rather than assume an error happened.
            set
            {
                error = value;
                // The handler list is copied to a local first, so a handler removed between the
                // null check and the call cannot leave a null to invoke.
                EventHandler olay = errorOccured;
                if (olay != null)
                {
                    olay(this, new EventArgs());
                }
            }
        }

        internal string FeedBack
        {
            get { return feedback; }
            set
            {
                feedback = value;
                EventHandler olay = feedbackChanged;
                if (olay != null)
                {
                    olay(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Unlike HasError and FeedBack, setting this raises no event.
        /// </summary>
        internal bool Stop
        {
            get;
            set;
        }

        internal void Finish()
        {
            if (finished != null)
            {
                finished(this, EventArgs.Empty);
            }
        }

    }
}
