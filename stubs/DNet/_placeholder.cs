namespace DNet.Tools { }
