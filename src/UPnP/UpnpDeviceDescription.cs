/*
 * Holds the fields of a UPnP device description and fills them from its XML. InitializeByXml
 * checks the document in stages and returns a distinct negative code for each kind of failure.
 * Fields change only when every element is present, so a failed parse leaves the earlier values in
 * place.
 */
using System;
using System.Xml;

namespace EvleLix.UPnP
{
    public class UpnpDeviceDescription
    {
        public String DeviceType = "";
        public String FriendlyName = "";
        public String Manufacturer = "";
        public String ManufacturerUrl = "";
        public String ModelDescription = "";
        public String ModelName = "";
        public String ModelNumber = "";
        public String ModelUrl = "";
        public String SerialNumber = "";
        public String Udn = "";
        public String Upc = "";
        public String PresentationUrl = "";
        public String ServiceType = "";
        public String ServiceId = "";

        // -------------------------------------------------------------------
        // return 0: OK
        // return -1: Invalid XML string
        // return -2: Invalid root element
        // return -3: Invalid device element
        // return -100: Invalid device description format
        // -------------------------------------------------------------------
        public int InitializeByXml(String deviceXml)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities referenced by
            // the document.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(deviceXml);
            }
            catch
            {
                // Any exception from loading, such as malformed markup or empty input, is reported
                // as -1.
                return -1;
            }
            XmlElement rootElement = doc.DocumentElement;

            // The comparison is case-sensitive and includes any prefix, so "Root" or "ns:root"
            // give -2.
            if (rootElement == null || rootElement.Name != "root")
            {
                return -2;
            }
            // The indexer returns the first direct child element named device, or null if there is
            // none.
            XmlElement deviceElement = rootElement["device"];
            if (deviceElement == null)
            {
                return -3;
            }

            // The values go into locals first so that the fields are assigned only after every
            // lookup has succeeded.
            String deviceType = "", friendlyname = "", manufacturer = "", manufacturerURL = "";
            String modelDescription = "", modelname = "", modelNumber = "", modelURL = "", serialNumber = "";
            String udn = "", upc = "", presentationURL = "", serviceType = "", serviceId = "";
            try
            {
                // All 14 elements must be direct children of device. A missing one makes the
                // indexer return null, the InnerText access throws, and the method returns -100.
                // Empty elements are accepted and give "".
                deviceType = deviceElement["deviceType"].InnerText;
                friendlyname = deviceElement["friendlyName"].InnerText;
                manufacturer = deviceElement["manufacturer"].InnerText;
                manufacturerURL = deviceElement["manufacturerURL"].InnerText;
                modelDescription = deviceElement["modelDescription"].InnerText;
                modelname = deviceElement["modelName"].InnerText;
                modelNumber = deviceElement["modelNumber"].InnerText;
                modelURL = deviceElement["modelURL"].InnerText;
                serialNumber = deviceElement["serialNumber"].InnerText;
                udn = deviceElement["UDN"].InnerText;
                upc = deviceElement["UPC"].InnerText;
                presentationURL = deviceElement["presentationURL"].InnerText;
                serviceType = deviceElement["serviceType"].InnerText;
                serviceId = deviceElement["serviceId"].InnerText;
            }
            catch
            {
                return -100;
            }

            DeviceType = deviceType;
            FriendlyName = friendlyname;
            Manufacturer = manufacturer;
            ManufacturerUrl = manufacturerURL;
            ModelDescription = modelDescription;
            ModelName = modelname;
            ModelNumber = modelNumber;
            ModelUrl = modelURL;
            SerialNumber = serialNumber;
            Udn = udn;
            Upc = upc;
            PresentationUrl = presentationURL;
            ServiceType = serviceType;
            ServiceId = serviceId;

            // 0 is returned only after all fields have been replaced.
            return 0;
        }
    }
}
