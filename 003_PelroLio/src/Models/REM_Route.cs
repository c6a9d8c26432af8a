/*
 * Describes a computed route as deserialized by Newtonsoft.Json. REM_Route holds a list of legs
 * and route events plus optional totals. Each leg carries its endpoints, a distance/time pair and
 * a polyline of points, and each event carries a LegIndex. Nullable totals stay null when the
 * payload omits them, while the non-nullable leg, point and event numbers become 0.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelroLio.Models
{
    public class REM_Route
    {
        [JsonProperty("legs")]
        public List<REM_RouteLeg> Legs { get; set; }

        [JsonProperty("events")]
        public List<REM_RouteEvents> Events { get; set; }

        /// <summary>
        /// Single? so a missing emission, fuel or toll figure stays null instead of reading as
        /// zero.
        /// </summary>
        [JsonProperty("co2WellToWheelEmissions")]
        public Single? Co2WellToWheelEmissions { get; set; }

        [JsonProperty("co2TankToWheelEmissions")]
        public Single? Co2TankToWheelEmissions { get; set; }

        [JsonProperty("fuelConsumption")]
        public Single? FuelConsumption { get; set; }

        [JsonProperty("fuelType")]
        public String FuelType { get; set; }

        [JsonProperty("tollCosts")]
        public Single? TollCosts { get; set; }


        [JsonProperty("totalDistanceMeters")]
        public int? TotalDistanceMeters { get; set; }

        [JsonProperty("totalTimeMinutes")]
        public int? TotalTimeMinutes { get; set; }
    }


    public class REM_RouteLeg
    {
        [JsonProperty("fromLat")]
        public double FromLat { get; set; }

        [JsonProperty("fromLon")]
        public double FromLon { get; set; }

        [JsonProperty("toLat")]
        public double ToLat { get; set; }

        [JsonProperty("toLon")]
        public double ToLon { get; set; }

        [JsonProperty("distance")]
        public REM_RouteDistance Distance { get; set; }

        [JsonProperty("polyline")]
        public List<REM_RoutePoint> Polyline { get; set; }
    }

    public class REM_RouteDistance
    {
        [JsonProperty("distance")]
        public int Distance { get; set; }

        [JsonProperty("time")]
        public int Time { get; set; }
    }

    public class REM_RoutePoint
    {
        /// <summary>
        /// The JSON key "x" fills Lon and "y" fills Lat, so points arrive as x = longitude and y =
        /// latitude; swapping the mappings would misplace every polyline point.
        /// </summary>
        [JsonProperty("x")]
        public double Lon { get; set; }

        [JsonProperty("y")]
        public double Lat { get; set; }
    }

    public class REM_RouteEvents
    {
        [JsonProperty("type")]
        public String Type { get; set; }

        [JsonProperty("lon")]
        public double Lon { get; set; }

        [JsonProperty("lat")]
        public double Lat { get; set; }

        [JsonProperty("delay")]
        public int? Delay { get; set; }

        [JsonProperty("description")]
        public String Description { get; set; }

        /// <summary>
        /// A plain int, so an event without this key reads as 0, the same value as an event that
        /// really gives index 0.
        /// </summary>
        [JsonProperty("legIndex")]
        public int LegIndex { get; set; }

    }
}
