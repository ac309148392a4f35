/*
 * Runs each report engine the way its dialog's Generate does and checks that the engine opens its
 * report window with the report's title. ReportDialogs.Show shows a parent form, starts a WinForms
 * timer, then calls engine.ShowReport, which blocks while the engine's modal windows pump
 * messages. The timer's Tick runs on those loops: it finds the report form, passes it to the test
 * and closes it, so ShowReport returns. Engines gives one theory row per report, made of the
 * dialog's type name, a factory that turns metadata into an engine, and a predicate that picks out
 * that dialog's form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.XtraReporting;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// Runs a report engine as the report dialog's Generate does (its progress window, then its
    /// report window, modal) and hands the report window to the test before closing it as the user
    /// would. Anything else left open after a minute (an error box) is closed so that the run ends.
    /// </summary>
    internal static class ReportDialogs
    {
        /// <summary>
        /// Returns the report form that was found, or null when none appeared within 60 seconds and
        /// every other open form was closed instead.
        /// </summary>
        public static Form Show(ReportEngine engine, Func<Form, bool> isReport, Action<Form> inspect = null)
        {
            Form shown = null;
            // The parent is shown before ShowReport so the engine has an owner window, and the
            // using block disposes it when the run ends.
            using (var parent = new Form())
            using (var timer = new Timer { Interval = 100 })
            {
                var waited = Stopwatch.StartNew();
                timer.Tick += delegate
                {
                    // Only visible forms count, so a report form that exists but is not yet on
                    // screen is left for a later tick.
                    Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && isReport(form));
                    if (report != null)
                    {
                        // The timer stops first so that later ticks cannot pick up the same form
                        // again while it is being inspected and closed.
                        timer.Stop();
                        shown = report;
                        if (inspect != null)
                            inspect(report);
                        // Closing the modal report window ends its message loop, which lets
                        // ShowReport return.
                        report.Close();
                    }
                    else if (waited.Elapsed > TimeSpan.FromSeconds(60))
                    {
                        // On timeout, every form except the parent is closed. ToList takes a
                        // snapshot first because closing a form changes Application.OpenForms
                        // during the loop.
                        timer.Stop();
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != parent).ToList())
                            form.Close();
                    }
                };
                parent.Show();
                timer.Start();
                // This call blocks, and the timer ticks on the modal message loops it runs.
                engine.ShowReport(parent, null);
            }
            return shown;
        }
    }

    public class ReportDialogTests
    {
        /// <summary>
        /// One category shared by every engine row and registered again at the start of each theory
        /// case.
        /// </summary>
        private static readonly IAssetCategoryMetadata Bridges = new Register.Category("Bridge", "Bridges", Register.Component("Structure", "s"));

        /// <summary>Each report's engine over the bridges, its generator adding nothing.</summary>
        public static IEnumerable<object[]> Engines()
        {
            // All nine factories capture this same list instance.
            var categories = new List<IAssetCategoryMetadata> { Bridges };
            yield return Engine<NamfRatioReportDialog>(meta => new XtraNamfRatioReportEngine(categories,
                new List<NamfRatioReportGenerationDelegate> { delegate { } }, meta, null));
            yield return Engine<AssetRiskReportDialog>(meta => new XtraRiskRegisterReportEngine(categories,
                new List<RiskReportGenerationDelegate> { delegate { } }, meta, null));
            yield return Engine<TaxationProfitLossReportDialog>(meta => new TaxationProfitLossReportDialogEngine(categories,
                new List<TaxationReportGenerationDelegate> { delegate { } }, meta));
            yield return Engine<AssetAdditionDialog>(meta => new AssetAdditionDialogEngine(categories,
                new List<AssetAdditionReportGenerationDelegate> { delegate { } }, meta, null, null));
            yield return Engine<AssetDisposalDialog>(meta => new AssetDisposalDialogEngine(categories,
                new List<AssetDisposalGenerationDelegate> { delegate { } }, meta, null, null));
            yield return Engine<AssetMissingBalanceDialog>(meta => new AssetMissingOpeningBalanceDialogEngine(categories,
                new List<AssetMissingOpeningBalanceDelegate> { delegate { } }, meta));
            yield return Engine<ImpairmentReportView>(meta => new ImpairmentReportDialogEngine(categories,
                new List<ImpairmentReportGenerationDelegate> { delegate { } }, meta, null));
            yield return Engine<InYearCapitalWorksReportDialog>(meta => new XtraInYearCapitalWorksReportEngine(categories,
                new List<CapitalWorksGenerationDelegate> { delegate { } }, meta, null));
            yield return Engine<CapitalWorksRegisterReportDialog>(meta => new XtraTreatmentReportEngine(categories,
                new List<TreatmentReportGenerationDelegate> { delegate { } }, meta, null));
        }

        private static object[] Engine<TDialog>(Func<IReportMetaData, ReportEngine> engine) where TDialog : Form
        {
            // The three values match the theory's parameters in order. Because the predicate uses
            // `is`, forms derived from TDialog also match.
            return new object[] { typeof(TDialog).Name, engine, (Func<Form, bool>)(form => form is TDialog) };
        }

        [Theory]
        [MemberData(nameof(Engines))]
        public void EachReportOpensItsWindowFromItsEngine(string dialog, Func<IReportMetaData, ReportEngine> engine, Func<Form, bool> isReport)
        {
            Register.FinancialYears(Bridges);
            // The dialog's type name is passed as the metadata's first argument and also names the
            // case in the failure message.
            var meta = new ReportMetaData(dialog, new DateTime(2023, 6, 30), DateTime.Now);
            string title = null;

            // The title is read inside the callback, while the report window is still open and
            // before Show closes it.
            Form shown = ReportDialogs.Show(engine(meta), isReport, form => title = form.Text);

            Assert.True(shown != null, dialog + " was not shown");
            Assert.Equal(meta.ReportTitle, title);
        }
    }
}
