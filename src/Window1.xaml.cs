using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;



using System;
using System.Web;

using Trite.Assembly;

using System.Windows.Markup;

namespace Trite
{
    public partial class Window1 : Window
    {
        // Define a BackgroundWorker object to handle the updates.
        BackgroundWorker worker;
        // Holds the user updated text.
        string content;

        public Window1()
        {
            InitializeComponent();
            // Runs before the worker exists; a failed load throws out of the constructor.
            Reload();

            // Create the worker and subscribe to its events.
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(OnWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkCompleted);
        }

        /// <summary>
        /// RunWorkerAsync throws while busy, so a second click must return first.
        /// </summary>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // A post is still being sent: keep the text for another click.
            if (worker.IsBusy)
                return;

            // Store the current text and disable the textbox.
            richTB1.IsEnabled = false;
            // OnWork reads this field on the worker thread, so it is copied before the box is
            // cleared.
            content = richTB1.Text;

            // Start the background worker thread.
            worker.RunWorkerAsync();

            // Blank the textbox
            richTB1.Text = "";

            // Re-enable the textbox.
            richTB1.IsEnabled = true;
        }

        /// <summary>
        /// Runs off the UI thread: it must not touch controls, and any exception reaches
        /// OnWorkCompleted as e.Error.
        /// </summary>
        private void OnWork(object sender, DoWorkEventArgs e)
        {
            UpdateStatus us = new UpdateStatus();
            us.Send(content);
        }

        // Tell the user when the post failed.
        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so showing a message box here is allowed.
            if (e.Error != null)
                MessageBox.Show("The status was not posted: " + e.Error.Message, "Trite");
        }

        // Monitor the progress.
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        // Delegate definition
        private delegate void ChangeProgressBarHandler(int percentage);

        private void ChangeProgressBar(int percentage)
        {
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            Reload();
        }

        // Load the current status, the timeline and the friends' pictures.
        private void Reload()
        {
            Assembly.CurrentStatus cus = new Assembly.CurrentStatus();

            // Network calls run synchronously on the UI thread; any failure throws to the caller.
            lblStatus.Text = cus.GetCurrentStatus();
            _itemsControl.ItemsSource = new TweetCollection();
            _friendsControl.ItemsSource = new FriendCollection();
        }

        // Bind the character counter to the text input.
        private void richTB1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shows characters left, e.g. 145 typed displays 15.
            lblCharCount.Text = TextCount.Get(richTB1.Text.Length).ToString();
        }
    }
}
