/*
 * Wraps a BrarotiaComInterface ComObject serial port behind internal open, close, send and
 * error-code calls. The port sits in a static field, so every SerialInterface instance shares one
 * connection. Open builds it from the calling instance's port name, baud rate, encoding and
 * optional receive handler, but only when no port exists yet. Close or Dispose tears it down for
 * all instances. The SendData overloads pass straight through to the port, while SendDataByRetry
 * resends once before throwing when the port reports a non-zero HataKodu; members that touch com
 * need Open to have run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BrarotiaComInterface;

namespace LorneLor.Communication
{
    public class SerialInterface: IDisposable
    {
        /// <summary>
        /// Static, so shared by all instances: whichever instance calls Open first fixes the port's
        /// settings, and other instances' values have no effect until the port is closed.
        /// </summary>
        private static ComObject com;

        private string portname;
        private int baudRate;

        private Encoding _defaultEncoding;
        /// <summary>
        /// Stays null when the three-argument constructor is used, and Open then subscribes no
        /// receive handler.
        /// </summary>
        private ComObject.DataReceivedDelegate _datareceived;
        /// <summary>
        /// Local receive buffer, separate from the port's own sData that Data and
        /// GetActualObjectBuffer expose; only ClearReceivedData and ReceivedData touch it.
        /// </summary>
        private StringBuilder sData = new StringBuilder();

        internal SerialInterface(string PortName, int BaudRate, Encoding SerialEncoding)
        {
            portname = PortName;
            baudRate = BaudRate;
            _defaultEncoding = SerialEncoding;
        }

        internal SerialInterface(string PortName, int BaudRate, Encoding SerialEncoding, ComObject.DataReceivedDelegate datareceived) : this(PortName, BaudRate, SerialEncoding)
        {
            _datareceived = datareceived;
        }

        internal void Open()
        {
            // A second Open, from this or any other instance, does nothing while the shared port
            // exists.
            if (com == null)
            {

                var param = new ComPortParams();
                param.Baudrate = baudRate;
                com = new ComObject(portname, param);

                if (_datareceived != null)
                    com.DataReceived += _datareceived;

                com.DefaultEncoding = _defaultEncoding;
            }
        }

        internal void Close()
        {
            if (com != null)
                com.Dispose();
            // Nulling the shared field lets the next Open, from any instance, create a fresh port.
            com = null;
        }

        #region IDisposable Members

        ~SerialInterface()
        {
            // Passes false, so finalization never disposes the shared port that another instance
            // may still be using.
            Dispose(false);
        }

        /// <summary>
        /// Like Close, Dispose clears com, so the next Open builds a new port.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (disposing && com != null)
            {
                com.Dispose();
                com = null;
            }
        }

        public void Dispose()
        {
           Dispose(true);
        }

        #endregion


        private void com_DataReceived(object sender, EventArgs e)
        {
         
        }

        internal void ClearReceivedData()
        {
            sData.Remove(0, sData.Length);
        }

        /// <summary>
        /// Makes at most two attempts. After each send the port's HataKodu is read, and a non-zero
        /// value triggers one resend. A second non-zero value throws an Exception carrying the text
        /// HataGoster gives for that code. The local buffer is emptied before each attempt.
        /// </summary>
        internal void SendDataByRetry(byte[] Data, int VeriZamanAsimi, int BaslangicZamanAsimi, string BeklenenVeri)
        {
            ClearReceivedData();

            com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri);
            if (HataKodu != 0)
            {
                ClearReceivedData();

                com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri);
                if (HataKodu != 0)
                    throw new Exception(HataGoster(HataKodu));
            }
        }

        /// <summary>
        /// Same two-attempt flow as the overload above, with VeriUzunlugu passed to the port on
        /// both sends.
        /// </summary>
        internal void SendDataByRetry(byte[] Data, int VeriZamanAsimi, int BaslangicZamanAsimi, string BeklenenVeri, int VeriUzunlugu)
        {
            ClearReceivedData();

            com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri, VeriUzunlugu);
            if (HataKodu != 0)
            {
                ClearReceivedData();

                com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri, VeriUzunlugu);
                if (HataKodu != 0)
                    throw new Exception(HataGoster(HataKodu));
            }
        }

        /// <summary>
        /// Reads the port's own sData, not the local builder that ReceivedData returns.
        /// </summary>
        internal string GetActualObjectBuffer()
        {
            return com.sData;
        }

        internal void SendData(string Data)
        {
            com.SendData(Data);

        }

        internal void SendData(byte[] Data)
        {

            com.SendData(Data);

        }

        internal void SendData(byte[] Data, int VeriZamanAsimi, int BaslangicZamanAsimi, string BeklenenVeri)
        {
           

            com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri);

        }

        internal void SendData(string Data, int VeriZamanAsimi, int BaslangicZamanAsimi, string BeklenenVeri)
        {


            com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri);

        }

        internal void SendData(byte[] Data, int VeriZamanAsimi, int BaslangicZamanAsimi, string BeklenenVeri, int VeriUzunlugu)
        {


            com.SendData(Data, VeriZamanAsimi, BaslangicZamanAsimi, BeklenenVeri, VeriUzunlugu);

        }


        internal string HataGoster(int HataNo)
        {
            return ComObject.HataGoster(HataNo);
        }

        /// <summary>
        /// Throws ArgumentNullException before Open or after Close or Dispose, when the shared port
        /// is null.
        /// </summary>
        internal int HataKodu
        {
            get
            {
                if (com == null)
                    throw new ArgumentNullException("internal com variable");

                return com.HataKodu;
            }
        }
        internal string Data
        {
            get
            {
                return com.sData;
            }
            set
            {
                com.sData = value;
            }
        }

        internal Encoding DefaultEncoding
        {
            get
            {
                return com.DefaultEncoding;
            }
        }

        /// <summary>
        /// Returns the local builder's text, which ClearReceivedData empties; this is a different
        /// buffer from the port's sData behind Data.
        /// </summary>
        internal string ReceivedData { get { return sData.ToString(); } }
    }
}
