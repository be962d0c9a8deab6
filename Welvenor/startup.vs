// Filed in on a start without an image: what compiled code sends and a fresh image does not answer.
class Vm extends Object {
	// new C() compiles to Vm.newinstance("C").
	static primitive newinstance(name) { "Welvenor.Vm NewInstance string" }
}
