/*
 * Event handler signature taking a sender and ResultEventArgs.
 */
using MailBee;
using MailBee.Mime;

namespace Core
{
	internal delegate void ResultHandler(object sender, ResultEventArgs e);
}
