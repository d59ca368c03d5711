/*
 * Builds four lists of distinct names from a PAT400 device's test results: clients, locations,
 * rooms and inspectors. ExtractValues must run before the lists are read. Each call clears and
 * refills the same list instances that the properties return. Each list begins with a fixed
 * placeholder entry, followed by names in order of first appearance.
 */
using Dalleno.DokuStore.DeviceDataModel.PAT400;
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.GUI.DeviceUIData
{
    class PAT400DeviceUIData
    {

        public IList<String> ClientList { get { return _clientList; } }
        public IList<String> LocationList { get { return _locationList; } }
        public IList<String> RoomList { get { return _roomList; } }
        public IList<String> InspectorList { get { return _inspectorList; } }

        public void ExtractValues(PAT400DeviceData deviceData)
        {
            // Clearing first keeps a repeated call from keeping names from an earlier device.
            _clientList.Clear();
            _locationList.Clear();
            _roomList.Clear();
            _inspectorList.Clear();

            // The placeholder always stays at index 0, so a list with a single entry means no
            // result gave a value of that kind.
            _clientList.Add("<kein Filter>");
            _locationList.Add("<kein Filter>");
            _roomList.Add("<kein Filter>");
            _inspectorList.Add("<kein Filter>");

            foreach (TestResult result in deviceData.TestResults)
            {
                // A null owner or an empty name is skipped. Contains compares case-sensitively, so
                // clients A, B, A give placeholder, A, B.
                if (result.Client != null && !String.IsNullOrEmpty(result.Client.Name))
                {
                    if (!_clientList.Contains(result.Client.Name))
                    {
                        _clientList.Add(result.Client.Name);
                    }
                }
                if (result.Location != null && !String.IsNullOrEmpty(result.Location.Name))
                {
                    if (!_locationList.Contains(result.Location.Name))
                    {
                        _locationList.Add(result.Location.Name);
                    }
                }
                if (result.Asset != null && !String.IsNullOrEmpty(result.Asset.Room))
                {
                    if (!_roomList.Contains(result.Asset.Room))
                    {
                        _roomList.Add(result.Asset.Room);
                    }
                }
                // The inspector name is read directly from the result, with no owning object to
                // null-check.
                if (!String.IsNullOrEmpty(result.TestPersonName))
                {
                    if (!_inspectorList.Contains(result.TestPersonName))
                    {
                        _inspectorList.Add(result.TestPersonName);
                    }
                }
            }
        }

        #region Implementation

        private IList<String> _clientList = new List<String>();
        private IList<String> _locationList = new List<String>();
        private IList<String> _roomList = new List<String>();
        private IList<String> _inspectorList = new List<String>();

        #endregion
    }
}
