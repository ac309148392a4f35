/*
 * Keeps the GIS locator, asset search service and database service given at construction. It
 * passes them, with the caller's asset register service and appointment, to one booking asset
 * search form. The presenter then reuses that form.
 */
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using Cysalix.Data.Database;

namespace MyData.BookingManagement.Search
{
    public class BookingAdvancedSearchFormPresenter
    {
        private readonly IAssetSearchService assetSearchService;
        private readonly IGisProductLocator gisProductLocator;
        private BookingAssetAdvancedSearchForm form;
        private Cysalix.Data.Database.IDatabaseService IDatabaseService;

        public BookingAdvancedSearchFormPresenter(IGisProductLocator gisProductLocator, IAssetSearchService assetSearchService, Cysalix.Data.Database.IDatabaseService IDatabaseService)
        {
            this.assetSearchService = assetSearchService;
            this.gisProductLocator = gisProductLocator;
            this.IDatabaseService = IDatabaseService;
        }

        public SearchBaseForm CreateSearchForm(IAssetRegisterService assetRegisterService, DevExpress.XtraScheduler.Appointment booking)
        {
            // The form is built only on the first call. Later calls return it and ignore their
            // arguments, so it keeps the first booking.
            if (form == null)
            {
                form = new BookingAssetAdvancedSearchForm(gisProductLocator, assetRegisterService, assetSearchService, booking, IDatabaseService);
            }
            return form;
        }
    }
}
