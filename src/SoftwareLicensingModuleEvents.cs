using System;
using System.Collections.Generic;
using System.Threading;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Cache;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Software Licensing Event Handler implementation
    /// </summary>
    public sealed class SoftwareLicensingModuleEvents
    {
        /// <summary>
        /// Backing delegates for the events below; each is read and replaced as a whole, so a raise
        /// sees one consistent invocation list.
        /// </summary>
        private EventHandler<SoftwareLicenseTypeChangeEventArgs> _SoftwareLicenseTypeChange;
        private EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> _SoftwareLicenseSourceTypeChange;
        private EventHandler<PublisherChangeEventArgs> _PublisherChange;
        private EventHandler<TitleChangeEventArgs> _TitleRetire;
        private EventHandler<TitleCreateEventArgs> _TitleCreate;
        private EventHandler<TitleChangeEventArgs> _TitleUpdate;
        private EventHandler<TitleChangeEventArgs> _TitleDelete;

        /// <summary>
        /// Gets notified when a software license type is changed.
        /// </summary>
        public event EventHandler<SoftwareLicenseTypeChangeEventArgs> SoftwareLicenseTypeChange
        {
            add
            {
                EventHandler<SoftwareLicenseTypeChangeEventArgs> eventHandler;
                EventHandler<SoftwareLicenseTypeChangeEventArgs> comparand;

                // Lock-free subscribe: build a new combined delegate from the value last seen and
                // publish it only if no other thread has swapped the field meanwhile.
                // CompareExchange returns the value it found; if that differs from the comparand,
                // another thread won the race and the loop retries with the newer list.
                eventHandler = _SoftwareLicenseTypeChange;
                do
                {
                    comparand = eventHandler;
                    eventHandler =  (Interlocked.CompareExchange(ref _SoftwareLicenseTypeChange, (EventHandler<SoftwareLicenseTypeChangeEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<SoftwareLicenseTypeChangeEventArgs> eventHandler;
                EventHandler<SoftwareLicenseTypeChangeEventArgs> comparand;

                // Same compare-and-swap loop as add; Delegate.Remove returns null once the last
                // handler is gone, which the raise methods treat as no subscribers.
                eventHandler = _SoftwareLicenseTypeChange;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _SoftwareLicenseTypeChange, (EventHandler<SoftwareLicenseTypeChangeEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }

        /// <summary>
        /// Gets notified when a software license source type is changed.
        /// </summary>
        public event EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> SoftwareLicenseSourceTypeChange
        {
            add
            {
                EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> eventHandler;
                EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> comparand;

                // Same lock-free combine loop as the license type event; retries until the swap
                // lands on an unchanged field.
                eventHandler = _SoftwareLicenseSourceTypeChange;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _SoftwareLicenseSourceTypeChange, (EventHandler<SoftwareLicenseSourceTypeChangeEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> eventHandler;
                EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> comparand;

                // Lock-free removal; removing a handler that was never added leaves the list
                // unchanged and the loop ends after one pass.
                eventHandler = _SoftwareLicenseSourceTypeChange;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _SoftwareLicenseSourceTypeChange, (EventHandler<SoftwareLicenseSourceTypeChangeEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }

        /// <summary>
        /// Gets notified when a publisher is changed.
        /// </summary>
        public event EventHandler<PublisherChangeEventArgs> PublisherChange
        {
            add
            {
                EventHandler<PublisherChangeEventArgs> eventHandler;
                EventHandler<PublisherChangeEventArgs> comparand;

                // Compare-and-swap subscribe, retried whenever another thread replaced the list
                // between the read and the swap.
                eventHandler = _PublisherChange;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _PublisherChange, (EventHandler<PublisherChangeEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<PublisherChangeEventArgs> eventHandler;
                EventHandler<PublisherChangeEventArgs> comparand;

                // Compare-and-swap unsubscribe, same retry rule as add.
                eventHandler = _PublisherChange;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _PublisherChange, (EventHandler<PublisherChangeEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }

        /// <summary>
        /// Gets notified when a title is retired.
        /// </summary>
        public event EventHandler<TitleChangeEventArgs> TitleRetire
        {
            add
            {
                EventHandler<TitleChangeEventArgs> eventHandler;
                EventHandler<TitleChangeEventArgs> comparand;

                // Compare-and-swap subscribe for retire notices.
                eventHandler = _TitleRetire;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleRetire, (EventHandler<TitleChangeEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<TitleChangeEventArgs> eventHandler;
                EventHandler<TitleChangeEventArgs> comparand;

                eventHandler = _TitleRetire;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleRetire, (EventHandler<TitleChangeEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }

        /// <summary>
        /// Gets notified when a title is created.
        /// </summary>
        public event EventHandler<TitleCreateEventArgs> TitleCreate
        {
            add
            {
                EventHandler<TitleCreateEventArgs> eventHandler;
                EventHandler<TitleCreateEventArgs> comparand;

                // Compare-and-swap subscribe for create notices.
                eventHandler = _TitleCreate;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleCreate, (EventHandler<TitleCreateEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<TitleCreateEventArgs> eventHandler;
                EventHandler<TitleCreateEventArgs> comparand;

                eventHandler = _TitleCreate;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleCreate, (EventHandler<TitleCreateEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }
        /// <summary>
        /// Gets notified when a title is updated.
        /// </summary>
        public event EventHandler<TitleChangeEventArgs> TitlesUpdate
        {
            add
            {
                EventHandler<TitleChangeEventArgs> eventHandler;
                EventHandler<TitleChangeEventArgs> comparand;

                eventHandler = _TitleUpdate;
                // Backed by _TitleUpdate although the event is named TitlesUpdate; the raise
                // method is TitlesUpdated.
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleUpdate, (EventHandler<TitleChangeEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<TitleChangeEventArgs> eventHandler;
                EventHandler<TitleChangeEventArgs> comparand;

                eventHandler = _TitleUpdate;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleUpdate, (EventHandler<TitleChangeEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }
        /// <summary>
        /// Gets notified when a title is deleted.
        /// </summary>
        public event EventHandler<TitleChangeEventArgs> TitlesDelete
        {
            add
            {
                EventHandler<TitleChangeEventArgs> eventHandler;
                EventHandler<TitleChangeEventArgs> comparand;

                eventHandler = _TitleDelete;
                // Backed by _TitleDelete although the event is named TitlesDelete; raised by
                // TitleDeleted.
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleDelete, (EventHandler<TitleChangeEventArgs>)Delegate.Combine(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
            remove
            {
                EventHandler<TitleChangeEventArgs> eventHandler;
                EventHandler<TitleChangeEventArgs> comparand;

                eventHandler = _TitleDelete;
                do
                {
                    comparand = eventHandler;
                    eventHandler = (Interlocked.CompareExchange(ref _TitleDelete, (EventHandler<TitleChangeEventArgs>)Delegate.Remove(comparand, value), comparand));
                }
                while( eventHandler != comparand );
            }
        }

        #region Internal Properties...
        internal BOMEntityDataCache DataCache
        {
            // Shares the Administration add-in's cache, so the refresh flags set here affect data
            // that add-in serves too.
            get { return AdministrationAddIn.Instance.DataCache; }
        }
        #endregion

        /// <summary>
        /// Cleanup.
        /// </summary>
        public void Dispose()
        {
            // Drops every subscriber at once by plain assignment rather than the compare-and-swap
            // loop, so a subscribe running on another thread at the same moment can survive or be
            // lost.
            _SoftwareLicenseTypeChange = null;
            _SoftwareLicenseSourceTypeChange = null;
            _PublisherChange = null;
            _TitleRetire = null;
            _TitleCreate = null;
            _TitleUpdate = null;
            _TitleDelete = null;
        }

        /// <summary>
        /// Marks the software license type cache as being out of date, so a refresh is needed
        /// when getting it's data, and calls the event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SoftwareLicenseTypeChanged(Object sender, SoftwareLicenseTypeChangeEventArgs args)
        {
            // The cache is flagged before subscribers run, so a handler that reads license types
            // gets fresh data rather than the stale copy.
            DataCache.SetRefreshCacheFlag(CachedEntityType.SoftwareLicenseTypeInfoEntityType);

            // The field is read once, so a removal on another thread between the test and the
            // call cannot leave the call with null.
            EventHandler<SoftwareLicenseTypeChangeEventArgs> handler = _SoftwareLicenseTypeChange;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Marks the software license type cache as being out of date, so a refresh is needed
        /// when getting it's data, and calls the event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void TitleCreated(Object sender, TitleCreateEventArgs args)
        {
            // A title change flags the license type cache, not a title cache; every title method
            // below does the same.
            DataCache.SetRefreshCacheFlag(CachedEntityType.SoftwareLicenseTypeInfoEntityType);

            EventHandler<TitleCreateEventArgs> handler = _TitleCreate;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Marks the software license type cache as being out of date, so a refresh is needed
        /// when getting it's data, and calls the event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void TitlesUpdated(object sender, TitleChangeEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.SoftwareLicenseTypeInfoEntityType);

            EventHandler<TitleChangeEventArgs> handler = _TitleUpdate;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Marks the software license type cache as being out of date, so a refresh is needed
        /// when getting it's data, and calls the event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void TitleDeleted(object sender, TitleChangeEventArgs args)
        {
            DataCache.SetRefreshCacheFlag(CachedEntityType.SoftwareLicenseTypeInfoEntityType);

            EventHandler<TitleChangeEventArgs> handler = _TitleDelete;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Repsonds to an Title Retire event from another part of the TechClient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void TitleRetired(Object sender, TitleChangeEventArgs args)
        {
            // Flagged first so retire handlers that reload see the retired state.
            DataCache.SetRefreshCacheFlag(CachedEntityType.SoftwareLicenseTypeInfoEntityType);

            EventHandler<TitleChangeEventArgs> handler = _TitleRetire;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Repsonds to a License Source Type Change event from another part of the TechClient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SoftwareLicenseSourceTypeChanged(Object sender, SoftwareLicenseSourceTypeChangeEventArgs args)
        {
            // Only the source type cache is flagged; license types and publishers keep their
            // cached data.
            DataCache.SetRefreshCacheFlag(CachedEntityType.SoftwareLicenseSourceTypeInfoEntityType);

            EventHandler<SoftwareLicenseSourceTypeChangeEventArgs> handler = _SoftwareLicenseSourceTypeChange;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Repsonds to a Publisher Changed event from another part of the TechClient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void PublisherChanged(Object sender, PublisherChangeEventArgs args)
        {
            // Only the publisher cache is flagged here.
            DataCache.SetRefreshCacheFlag(CachedEntityType.PublisherInfoEntityType);

            EventHandler<PublisherChangeEventArgs> handler = _PublisherChange;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
    }
}
