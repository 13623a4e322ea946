<%@ Application Inherits="AirlineReservation.MvcApplication" %>
