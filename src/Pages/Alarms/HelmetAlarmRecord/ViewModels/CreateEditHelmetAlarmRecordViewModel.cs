/*
 * Holds the fields of one alarm record for create or edit forms. It covers the time, the client,
 * the device, the area and a coordinate pair, Lng and Lat. Each field has a Display name for its
 * label. No field is marked Required.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Helmet.Web.Pages.Alarms.HelmetAlarmRecord.ViewModels
{
    public class CreateEditHelmetAlarmRecordViewModel
    {
        [Display(Name = "HelmetAlarmRecordRecordTime")]
        public DateTime RecordTime { get; set; }

        [Display(Name = "HelmetAlarmRecordClientId")]
        public Guid ClientId { get; set; }

        [Display(Name = "HelmetAlarmRecordClientName")]
        public string ClientName { get; set; }

        [Display(Name = "HelmetAlarmRecordDeviceNo")]
        public string DeviceNo { get; set; }

        [Display(Name = "HelmetAlarmRecordAreaId")]
        public Guid AreaId { get; set; }

        [Display(Name = "HelmetAlarmRecordAreaName")]
        public string AreaName { get; set; }

        [Display(Name = "HelmetAlarmRecordLng")]
        public double Lng { get; set; }

        [Display(Name = "HelmetAlarmRecordLat")]
        public double Lat { get; set; }


    }
}
