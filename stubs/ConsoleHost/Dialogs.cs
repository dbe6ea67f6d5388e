// Part of the stand-in for the phone: the platform's side of Page.DisplayAlert and
// DisplayPromptAsync. Forms sends them through MessagingCenter; they stay open until answered.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    /// <summary>An open alert or prompt.</summary>
    public sealed class Dialog
    {
        readonly Func<string, bool> answer;

        internal Dialog(string text, Func<string, bool> answer)
        {
            Text = text;
            this.answer = answer;
        }

        /// <summary>The line shown for it, e.g. "[dialog] Confirm: Delete?  (answer yes|no)".</summary>
        public string Text { get; }

        /// <summary>Closes it with the answer; false (and still open) when the answer doesn't fit.</summary>
        internal bool Answer(string text) => answer(text.Trim());
    }

    static class DialogCenter
    {
        static readonly object subscriber = new object();
        static readonly List<Dialog> open = new List<Dialog>();

        /// <summary>Open dialogs, oldest first; the last one is on top.</summary>
        public static IReadOnlyList<Dialog> Open
        {
            get { lock (open) return open.ToArray(); }
        }

        public static void Subscribe()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, args) => Add(Alert(args)));
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, (page, args) => Add(Prompt(args)));
        }

        /// <summary>Answers the top dialog; returns what went wrong, or null.</summary>
        public static string Answer(string text)
        {
            Dialog top;
            lock (open)
                top = open.LastOrDefault();
            if (top == null)
                return "no dialog is open";
            if (!top.Answer(text))
                return "that answer doesn't fit: " + top.Text;
            lock (open)
                open.Remove(top);
            return null;
        }

        /// <summary>Forgets the open dialogs (their app is gone).</summary>
        public static void Clear()
        {
            lock (open)
                open.Clear();
        }

        static void Add(Dialog dialog)
        {
            lock (open)
                open.Add(dialog);
        }

        static Dialog Alert(AlertArguments args)
        {
            string buttons = args.Accept == null ? $"[{args.Cancel}]" : $"[{args.Accept}] [{args.Cancel}]";
            string hint = args.Accept == null ? "answer ok" : "answer yes|no";
            return new Dialog($"[dialog] {args.Title}: {args.Message}  {buttons}  ({hint})", text =>
            {
                bool yes = Is(text, "yes", args.Accept) || (args.Accept == null && Is(text, "ok", args.Cancel));
                bool no = Is(text, "no", args.Cancel);
                if (!yes && !no)
                    return false;
                args.SetResult(args.Accept != null && yes);
                return true;
            });
        }

        static Dialog Prompt(PromptArguments args)
        {
            string shown = string.IsNullOrEmpty(args.InitialValue) ? "" : $" \"{args.InitialValue}\"";
            string placeholder = string.IsNullOrEmpty(args.Placeholder) ? "" : $" ({args.Placeholder})";
            return new Dialog($"[prompt] {args.Title}: {args.Message}{shown}{placeholder}  [{args.Accept}] [{args.Cancel}]  (answer TEXT; answer alone cancels)", text =>
            {
                args.SetResult(text == "" ? null : text);
                return true;
            });
        }

        static bool Is(string text, string word, string button)
        {
            return string.Equals(text, word, StringComparison.OrdinalIgnoreCase)
                || (button != null && string.Equals(text, button, StringComparison.OrdinalIgnoreCase));
        }
    }
}
