using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using CncMachine.DirectShow;

[ComVisible(false)]
sealed class DeviceEnumerator
{
    /// <summary>
    /// Returns true only when at least one device was found. On any failure, devices is null and
    /// every moniker already collected is released.
    /// </summary>
    public static bool TryEnumerateDevices(Guid guid, out List<DeviceInfo2> devices)
    {
        devices = null;

        int _hr;

        //Instance for CLSID_SystemDeviceEnum
        object _instance = null;

        //Instance for ICreateDevEnum
        ICreateDevEnum _deviceSystemDeviceEnum = null;

        //Enum a device
        IEnumMoniker _deviceEnum = null;
        IMoniker[] _devices = new IMoniker[1];
        
        try
        {
            //Get a CLSID_SystemDeviceEnum type
            Type _type = ComClassRegistry.GetTypeFromCLSID(ClassIds.SystemDeviceEnum);

            //Check it
            if (_type == null)
                throw new NotImplementedException(StringTable.Get(1491413006));

            //Create an instance for CLSID_SystemDeviceEnum
            _instance = Activator.CreateInstance(_type);

            //Get ICreateDevEnum from this instance
            _deviceSystemDeviceEnum = (ICreateDevEnum)_instance;

            //Call CreateClassEnumerator to enum the device
            _hr = _deviceSystemDeviceEnum.CreateClassEnumerator(ref guid, out _deviceEnum, 0);

            //Check it
            if (_hr != 0)
                throw new NotSupportedException(StringTable.Get(1491413039));

            //For checking the device number
            IntPtr _fetched = IntPtr.Zero;
            int _count = 0;

            //Enum the device
            while (true)
            {
                // Devices are fetched one moniker at a time. A non-zero HRESULT or an empty slot
                // ends the loop.
                _hr = _deviceEnum.Next(1, _devices, _fetched);

                //Break when there is no device
                if (_hr != 0 || _devices[0] == null)
                    break;

                DeviceInfo2 _device = new DeviceInfo2();

                // A name that cannot be read comes back as null. The device is still listed.
                _device.Name = ReadName(_devices[0]);

                if (devices == null)
                    devices = new List<DeviceInfo2>();

                // The list entry takes over the moniker. Clearing the slot keeps the finally block
                // from releasing it a second time.
                _device.Moniker = _devices[0];
                _devices[0] = null;

                devices.Add(_device);
                _device = null;

                _count++;
            }

            // An enumeration that produced no devices returns false, with devices left null.
            return _count > 0;
        }
            //Release resource and return
        catch (Exception)
        {
            //Release device list
            if (devices != null)
            {
                foreach (DeviceInfo2 _device in devices)
                    _device.Dispose();

                devices = null;
            }

            return false;
        }
        finally
        {
            //Release device enum
            _deviceSystemDeviceEnum = null;

            // Only a moniker not yet handed to a list entry is still in the slot at this point.
            if (_devices[0] != null)
                Marshal.ReleaseComObject(_devices[0]);

            _devices[0] = null;

            if (_deviceEnum != null)
                Marshal.ReleaseComObject(_deviceEnum);

            _deviceEnum = null;

            //Release instance
            if (_instance != null)
                Marshal.ReleaseComObject(_instance);

            _instance = null;
        }
    }

    /// <summary>
    /// Read device's name
    /// </summary>
    /// <param name="moniker">A pointer to device's moniker</param>
    /// <returns>Device's name</returns>
    private static string ReadName(IMoniker moniker)
    {
        //The guid for IPropertyBag
        Guid _propertyBagId = typeof(IPropertyBag).GUID;

        //Instance for property
        object _instance = null;
        IPropertyBag _propertyBag = null;

        try
        {
            //Get friendly name
            moniker.BindToStorage(null, null, ref _propertyBagId, out _instance);
            _propertyBag = (IPropertyBag)_instance;

            // The value starts as a string so the property bag has a variant type to fill.
            object _obj = String.Empty;

            int _hr = _propertyBag.Read(StringTable.Get(1491413070), ref _obj, IntPtr.Zero);

            if (_hr != 0)
                Marshal.ThrowExceptionForHR(_hr);

            string _name = _obj as string;

            // An empty or missing name is treated as a failure and becomes null.
            if (_name == null || _name.Length < 1)
                throw new NotImplementedException(StringTable.Get(1491413115));

            return _name;
        }
            //Release resource and return
        catch(Exception)
        {
            return null;
        }
        finally
        {
            _propertyBag = null;

            if (_instance != null)
                Marshal.ReleaseComObject(_instance);

            _instance = null;
        }
    }
}
