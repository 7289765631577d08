/*
 * Turns payment service events into binary server commands sent over the socket service, and
 * routes the replies back to the service. Each request payload and reply is created via Activator
 * from a type named in the NetworkSettings, so Setup must be called before the service raises any
 * event. A request that expects replies appends an entry of command-ID callbacks to a FIFO queue.
 * Only the front entry is matched against incoming messages, each matched key is removed after its
 * callback runs, and an entry leaves the queue once it is empty. The socket subscription exists
 * only while the queue is non-empty.
 */
using System;
using System.Collections.Generic;
using Core.Logging;
using Core.Net;

namespace Core.Payment
{
    public class NetworkController
    {
        private static readonly ICoreLogger _logger = CoreLoggerFactory.GetLogger<NetworkController>();

        private readonly ISocketService _socketService;
        private readonly IPaymentServiceInternal _paymentService;
        private          NetworkSettings _settings;
        
        /// <summary>
        /// One entry per outstanding request that expects replies; index 0 is the only entry
        /// incoming messages are matched against.
        /// </summary>
        private readonly List<MessageResponseHandlers> _responseQueue = new List<MessageResponseHandlers>();

        public NetworkController( ISocketService socketService, IPaymentServiceInternal paymentService )
        {
            this._socketService  = socketService;
            this._paymentService = paymentService;

            this.addPaymentListeners();
        }

        public void Setup( NetworkSettings networkSettings )
        {
            this._settings = networkSettings;
        }
        
        private void addPaymentListeners()
        {
            _logger.Debug( "Adding payment listeners" );

            this._paymentService.OnVerifyPurchase += this._paymentService_OnVerifyPurchase;
            this._paymentService.OnFinishTransaction += this._paymentService_OnFinishTransaction;
            this._paymentService.OnRequestOTL += this._paymentService_OnRequestOTL;
        }

        private void _paymentService_OnRequestOTL( string storeId )
        {
            _logger.Info( string.Format( "Requesting OTL: {0}", storeId ) );

            // The configured type must implement IOTLRequest, since the as cast yields null
            // otherwise and setting Store then throws.
            var payload = Activator.CreateInstance( this._settings.OtlRequestType ) as IOTLRequest;
            payload.Store = storeId;

            var command = new BinaryServerCommand( this._settings.OtlCommandId, payload.ToBytes() );

            var handler = new MessageResponseHandlers();
            handler.Handlers.Add(this._settings.OtlCommandId, this.waitForOTLResponse);
            
            // Queued before Send so the reply handler is in place when the answer arrives.
            this.AddPendingResponse(handler);

            this._socketService.Send( command );
        }

        private void waitForOTLResponse( BinaryServerCommand msg )
        {
            _logger.Info( "OTL response received" );
            this._socketService.OnMessageReceivedHandler -= this.waitForOTLResponse;

            var response = Activator.CreateInstance( this._settings.OtlResponseType ) as IOTLResponse;
            response.ToObject( msg.Payload );

            this._paymentService.CloseOpenTransactions( response.Transactions );
            
            // Together with the dispatcher removing the OTL key, this clears the front entry.
            // Example after a verify request: the entry starts as {VPP, OTL} and the VPP reply
            // leaves {OTL}. The OTL reply then finds VPP already gone here, the dispatcher removes
            // OTL, and the entry is dequeued and the socket handler detached.
            this.RemoveHandlerFromCurrentResponse( this._settings.VppCommandId );
        }

        private void _paymentService_OnFinishTransaction( string storeId, string transactionOrderId )
        {
            _logger.Info( string.Format( "Finishing transaction: {0} - {1}", storeId, transactionOrderId ) );

            var payload = Activator.CreateInstance( this._settings.FtaRequestType ) as IFTARequest;
            payload.Store = storeId;
            payload.TransactionId = transactionOrderId;

            var command = new BinaryServerCommand( this._settings.FtaCommandId, payload.ToBytes() );

            this._socketService.Send( command );
        }

        private void _paymentService_OnVerifyPurchase( string storeId, string receipt )
        {
            _logger.Info( string.Format( "Verifying transaction: {0} - {1}", storeId, receipt ) );

            var payload = Activator.CreateInstance( this._settings.VppRequestType ) as IVPPRequest;
            payload.Store = storeId;
            payload.Receipt = receipt;

            var command = new BinaryServerCommand( this._settings.VppCommandId, payload.ToBytes() );

            var handler = new MessageResponseHandlers();
            handler.Handlers.Add(this._settings.VppCommandId, this.waitForVPPResponse);
            // A verify request waits for both replies in one entry; the OTL reply is what passes
            // transactions to CloseOpenTransactions.
            handler.Handlers.Add(this._settings.OtlCommandId, this.waitForOTLResponse);

            this.AddPendingResponse(handler);
            this._socketService.Send( command );
        }

        private void waitForVPPResponse( BinaryServerCommand msg )
        {
            var response = Activator.CreateInstance( this._settings.VppResponseType ) as IVPPResponse;
            response.ToObject( msg.Payload );

            _logger.Info( string.Format( "Received VPP response response: {0}, PHPResponse: {1}", response.ResponseCode, response.PHPResponse ) );
            
            // PHPResponse is parsed on every reply, successful or not, so it must hold integer
            // text or int.Parse throws FormatException.
            var errorCode = int.Parse( response.PHPResponse );

            // On success nothing is reported here and the OTL key stays, so the entry waits for
            // the OTL reply.
            if ( response.ResponseCode != this._settings.VppCommandOk )
            {
                // -1 is reported with the first argument true, and the OTL key is left in place.
                if ( errorCode == -1 ) // Apparently this means verification has been already done, and they will get the correct purchase if they wait for OTL response
                {
                    this._paymentService.ReceiptVerifiactionReceived( true, errorCode, GetPhpErrorMessage(errorCode) );
                }
                else
                {
                    this._paymentService.ReceiptVerifiactionReceived( false, errorCode, GetPhpErrorMessage(errorCode) );
            
                    // Dropping OTL leaves only VPP, which the dispatcher removes right after this
                    // returns, so the entry is dequeued. Example: PHPResponse "-7" reports false
                    // with BadChecksum and ends the wait.
                    this.RemoveHandlerFromCurrentResponse( this._settings.OtlCommandId );
                }
            }
        }

        /// <summary>
        /// Only -1, -7, -15, -22 and -24 have names; any other code maps to UnknownError.
        /// </summary>
        private string GetPhpErrorMessage( int errorCode )
        {
            switch ( errorCode )
            {
                case -1:
                    return "AlreadyCompleted";
                case -7:
                    return "BadChecksum";
                case -15:
                    return "NotAvailable";
                case -22:
                    return "BadParameters";
                case -24:
                    return "CouldntAuthenticate";
                default:
                    return "UnknownError";
            }
        }
        
        private void AddPendingResponse( MessageResponseHandlers responseHandlers )
        {
            // Subscribes only on the empty-to-non-empty transition, so the socket handler is
            // attached once however many requests are pending.
            if ( this._responseQueue.Count == 0 )
            {
                _logger.Debug( "Not waiting for anything yet, adding handler" );

                this._socketService.OnMessageReceivedHandler += this._socketService_OnMessageReceivedHandler;
            }

            this._responseQueue.Add( responseHandlers );
        }

        private void RemoveHandlerFromCurrentResponse( int commandId )
        {
            // Works on the front entry only and needs a non-empty queue; removing an absent key is
            // a no-op.
            var responseHandlers = this._responseQueue[0];
            
            if ( responseHandlers.Handlers.ContainsKey( commandId ) )
            {
                responseHandlers.Handlers.Remove( commandId );    
            }

            // The entry is dequeued only once its last key is gone, and the socket handler is
            // detached only once the queue itself is empty.
            this.TryRemoveFromQueue( responseHandlers );
            this.TryStopReceiving();
        }

        private void TryRemoveFromQueue( MessageResponseHandlers responseHandlers )
        {
            if ( responseHandlers.Handlers.Count == 0 )
            {
                this._responseQueue.Remove( responseHandlers );
            }
        }

        private void TryStopReceiving()
        {
            if ( this._responseQueue.Count == 0 )
            {
                _logger.Debug( "Received everything I was waiting for, removing handler" );

                this._socketService.OnMessageReceivedHandler -= this._socketService_OnMessageReceivedHandler;    
            }
        }

        private void _socketService_OnMessageReceivedHandler( BinaryServerCommand msg )
        {
            _logger.Debug( "Message received - response queue.lengt: " + this._responseQueue.Count );

            if ( this._responseQueue.Count == 0 )
            {
                return;
            }

            var responseHandlers = this._responseQueue[0];

            // Only the front entry is checked, so a reply whose command ID belongs to a later
            // entry, or to none, is ignored.
            if ( responseHandlers.Handlers.ContainsKey( msg.CommandID ) )
            {
                responseHandlers.Handlers[msg.CommandID].Invoke( msg );

                // The callback may already have edited the entry, as the OTL and VPP callbacks do,
                // before its own key is removed here.
                this.RemoveHandlerFromCurrentResponse( msg.CommandID );
            }
        }

        /// <summary>
        /// Maps each command ID an outstanding request still expects to the callback that handles
        /// its reply.
        /// </summary>
        private class MessageResponseHandlers
        {
            public readonly Dictionary<int, Action<BinaryServerCommand>> Handlers = new Dictionary<int, Action<BinaryServerCommand>>( );
        }
    }
}
