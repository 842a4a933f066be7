/*
 * Runs nine short ARM9 Thumb routines against the registers in RecompContext and emulated ARM9
 * memory, adding each step's cost to the scheduler's cycle counter. Each routine pushes R3 and
 * R14, loads fixed values into R2 and R3 or into a stack slot, and calls FUN_020CA020 or
 * FUN_020CA060. Six of them then zero-extend R0 to 16 or 8 bits before popping R3 and the return
 * address. The prologue and call sit in a block that is skipped when a pending resume is taken for
 * the call's return site, so a resumed run starts at the epilogue. After the pop, a return address
 * equal to the caller's R14 ends in a plain C# return, one inside the routine's own body throws,
 * and any other goes through IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs{
  public static partial class Original{
    public static void FUN_020C9E08(RecompContext ctx){
      NoteEntry(0x020C9E08);
      // The caller's R14 with the Thumb bit cleared. The epilogue compares the popped return
      // address against it to decide whether a plain C# return is enough.
      uint savedReturn = ctx.R14 & ~1u;
      // The block runs unless a pending resume exists and TakePendingResume accepts 0x020C9E12,
      // the call's return site. In that case control starts at the epilogue, using the registers
      // and stack already in ctx.
      if (!HasPendingResume || !TakePendingResume(0x020C9E12)) {
        // Charges the fetch of the five halfwords from 0x020C9E08 up to the call: the push, two
        // movs and the two-halfword bl. They are counted against the 32-byte-aligned base
        // 0x020C9E00.
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E00, 5, true);
        NoteBlock(ctx, 0x020C9E08);
        // Pending scheduler events are serviced before any of this block's stack writes happen.
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E08);
        // Models push {r3, lr}: R3 goes to the lower word and R14 to the word above it, then SP
        // drops by 8. For example, with SP = 0x1000 it writes 0xFF8 and 0xFFC and leaves SP at
        // 0xFF8.
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        // The two stored words are consecutive, so SequentialSaving for them is deducted from the
        // count.
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        ctx.R2 = 0x00000000;
        // A flag-setting move changes only N and Z. C and V keep their values, and for 0x20 both N
        // and Z end false.
        uint _f = 0x00000020;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        // The return address 0x020C9E12 with bit 0 set marks a Thumb return. PushActiveCall
        // records the same site so an unwind can resume at it through TryResumeAt.
        ctx.R14 = 0x020C9E13;
        PushActiveCall(0x020C9E12);
        FUN_020CA020(ctx);
        PopActiveCall();
        // If an unwind is in progress and cannot resume here, the method returns at once. The
        // epilogue does not run, so the pushed words stay on the emulated stack and SP stays 8
        // lower.
        if (IsUnwinding && !TryResumeAt(0x020C9E12)) return;
      }
      // Covers the single pop instruction at 0x020C9E12 plus one fixed cycle.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E00, 1, true);
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      // Models pop {r3, pc}: R3 is restored from the lower word, the return target is read from
      // the word above it, and SP is moved back up by 8.
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        // Matching the caller's return address means the routine returns normally to its C#
        // caller. Any other target means the stacked return address no longer matches the way this
        // method was entered.
        if ((_t & ~1u) != savedReturn) {
          // Unsigned subtraction makes this a single range test over 0x020C9E0A to 0x020C9E13, the
          // body after the entry halfword. Target 0x020C9E12 gives 8, which is below 10, and
          // throws. Targets below 0x020C9E0A wrap to huge values and pass through.
          if ((_t & ~1u) - 0x020C9E0A < 10u) throw JumpError("FUN_020C9E08", 0x020C9E12, _t);
          // R14 is captured before IndirectJump runs, and TailJump receives it together with
          // savedReturn.
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      // Bit 5 of CPSR is the Thumb state bit. The mask clears it, and it is then set from bit 0 of
      // the popped return address.
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E14(RecompContext ctx){
      NoteEntry(0x020C9E14);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E1E)) {
        // Five halfwords again, from 0x020C9E14 through the bl, all counted against base
        // 0x020C9E00.
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E00, 5, true);
        NoteBlock(ctx, 0x020C9E14);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E14);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        // R2 = 0 and R3 = 0x10 are the values in place when FUN_020CA020 is entered. R0 and R1
        // pass through unchanged from the caller.
        ctx.R2 = 0x00000000;
        uint _f = 0x00000010;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        ctx.R14 = 0x020C9E1F;
        PushActiveCall(0x020C9E1E);
        FUN_020CA020(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E1E)) return;
      }
      // The three tail instructions cross a 32-byte boundary. lsls at 0x020C9E1E is charged
      // against base 0x020C9E00, while lsrs at 0x020C9E20 and pop at 0x020C9E22 are charged
      // against base 0x020C9E20.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E00, 1, true) + CPUTiming.FetchCycles(0x020C9E20, 2, true);
      // lsls #16 followed by lsrs #16 keeps the low 16 bits of the callee's R0. For example,
      // 0x1234ABCD becomes 0xABCD0000 and then 0x0000ABCD. Only the flags of the final shift are
      // kept, and N always ends false.
      ctx.R0 = ctx.R0 << 16;
      uint _v = ctx.R0 >> 16;
      ctx.N = (int)_v < 0; ctx.Z = _v == 0;
      // C is the last bit shifted out by lsrs, which is bit 15 of the shifted value. After the
      // left shift that bit is always zero, so C always ends clear.
      ctx.C = (ctx.R0 & 0x8000u) != 0;
      ctx.R0 = _v;
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E16 to 0x020C9E23 covers this body after its entry halfword. The pop
          // site 0x020C9E22 is reported with the error.
          if ((_t & ~1u) - 0x020C9E16 < 14u) throw JumpError("FUN_020C9E14", 0x020C9E22, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E24(RecompContext ctx){
      NoteEntry(0x020C9E24);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E2E)) {
        // This routine lies in the next 32-byte line, so its fetches are charged against base
        // 0x020C9E20.
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E20, 5, true);
        NoteBlock(ctx, 0x020C9E24);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E24);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        ctx.R2 = 0x00000000;
        uint _f = 0x00000008;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        ctx.R14 = 0x020C9E2F;
        PushActiveCall(0x020C9E2E);
        FUN_020CA020(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E2E)) return;
      }
      // lsls, lsrs and the pop all fall in the line starting at 0x020C9E20, so one charge of three
      // covers them.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E20, 3, true);
      // The byte form of the zero-extension keeps the low 8 bits. For example, 0x000001FF becomes
      // 0xFF000000 and then 0x000000FF, with N and C both ending false.
      ctx.R0 = ctx.R0 << 24;
      uint _v = ctx.R0 >> 24;
      ctx.N = (int)_v < 0; ctx.Z = _v == 0;
      ctx.C = (ctx.R0 & 0x800000u) != 0;
      ctx.R0 = _v;
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E26 to 0x020C9E33 covers this body, and 0x020C9E32 is the pop site.
          if ((_t & ~1u) - 0x020C9E26 < 14u) throw JumpError("FUN_020C9E24", 0x020C9E32, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E34(RecompContext ctx){
      NoteEntry(0x020C9E34);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E3E)) {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E20, 5, true);
        NoteBlock(ctx, 0x020C9E34);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E34);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        ctx.R2 = 0x00000000;
        // Only R3 differs from the neighbouring routines: here it is 7 when FUN_020CA020 is
        // entered.
        uint _f = 0x00000007;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        ctx.R14 = 0x020C9E3F;
        PushActiveCall(0x020C9E3E);
        FUN_020CA020(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E3E)) return;
      }
      // Here lsls at 0x020C9E3E is charged against base 0x020C9E20, and lsrs and the pop against
      // base 0x020C9E40.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E20, 1, true) + CPUTiming.FetchCycles(0x020C9E40, 2, true);
      ctx.R0 = ctx.R0 << 24;
      uint _v = ctx.R0 >> 24;
      ctx.N = (int)_v < 0; ctx.Z = _v == 0;
      // Bit 23 of the left-shifted value is always zero, so C ends clear, just as in the 16-bit
      // case.
      ctx.C = (ctx.R0 & 0x800000u) != 0;
      ctx.R0 = _v;
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E36 to 0x020C9E43 is the rejected self-target span for this body.
          if ((_t & ~1u) - 0x020C9E36 < 14u) throw JumpError("FUN_020C9E34", 0x020C9E42, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E44(RecompContext ctx){
      NoteEntry(0x020C9E44);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E4E)) {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E40, 5, true);
        NoteBlock(ctx, 0x020C9E44);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E44);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        ctx.R2 = 0x00000000;
        // R3 = 3 is the value FUN_020CA020 receives in this routine.
        uint _f = 0x00000003;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        ctx.R14 = 0x020C9E4F;
        PushActiveCall(0x020C9E4E);
        FUN_020CA020(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E4E)) return;
      }
      // All three tail instructions sit in the line starting at 0x020C9E40.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E40, 3, true);
      ctx.R0 = ctx.R0 << 24;
      uint _v = ctx.R0 >> 24;
      ctx.N = (int)_v < 0; ctx.Z = _v == 0;
      ctx.C = (ctx.R0 & 0x800000u) != 0;
      ctx.R0 = _v;
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E46 to 0x020C9E53 is rejected, and 0x020C9E52 is the pop site.
          if ((_t & ~1u) - 0x020C9E46 < 14u) throw JumpError("FUN_020C9E44", 0x020C9E52, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E54(RecompContext ctx){
      NoteEntry(0x020C9E54);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E5E)) {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E40, 5, true);
        NoteBlock(ctx, 0x020C9E54);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E54);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        ctx.R2 = 0x00000000;
        // R3 = 2 is the value FUN_020CA020 receives in this routine.
        uint _f = 0x00000002;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        ctx.R14 = 0x020C9E5F;
        PushActiveCall(0x020C9E5E);
        FUN_020CA020(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E5E)) return;
      }
      // lsls at 0x020C9E5E is charged against base 0x020C9E40, and the last two instructions
      // against base 0x020C9E60.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E40, 1, true) + CPUTiming.FetchCycles(0x020C9E60, 2, true);
      ctx.R0 = ctx.R0 << 24;
      uint _v = ctx.R0 >> 24;
      ctx.N = (int)_v < 0; ctx.Z = _v == 0;
      ctx.C = (ctx.R0 & 0x800000u) != 0;
      ctx.R0 = _v;
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E56 to 0x020C9E63 is rejected for this body.
          if ((_t & ~1u) - 0x020C9E56 < 14u) throw JumpError("FUN_020C9E54", 0x020C9E62, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E64(RecompContext ctx){
      NoteEntry(0x020C9E64);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E6E)) {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E60, 5, true);
        NoteBlock(ctx, 0x020C9E64);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E64);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        ctx.R2 = 0x00000000;
        // R3 = 1 is the value FUN_020CA020 receives in this routine.
        uint _f = 0x00000001;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA020, true);
        ctx.R14 = 0x020C9E6F;
        PushActiveCall(0x020C9E6E);
        FUN_020CA020(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E6E)) return;
      }
      // lsls, lsrs and the pop at 0x020C9E6E to 0x020C9E72 all fall in the line starting at
      // 0x020C9E60.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E60, 3, true);
      ctx.R0 = ctx.R0 << 24;
      uint _v = ctx.R0 >> 24;
      ctx.N = (int)_v < 0; ctx.Z = _v == 0;
      ctx.C = (ctx.R0 & 0x800000u) != 0;
      ctx.R0 = _v;
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E66 to 0x020C9E73 is rejected for this body.
          if ((_t & ~1u) - 0x020C9E66 < 14u) throw JumpError("FUN_020C9E64", 0x020C9E72, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E74(RecompContext ctx){
      NoteEntry(0x020C9E74);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E80)) {
        // Six halfwords are charged here: push, movs, str, movs and the two-halfword bl, from
        // 0x020C9E74 up to 0x020C9E80.
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E60, 6, true);
        NoteBlock(ctx, 0x020C9E74);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E74);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        // 0x20 is written to the word at the new SP, which is the slot that held the pushed R3, so
        // the callee finds it there on the stack. R3 is then set to 0 for FUN_020CA060.
        ctx.R3 = 0x00000020;
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
        uint _f = 0x00000000;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA060, true);
        ctx.R14 = 0x020C9E81;
        PushActiveCall(0x020C9E80);
        FUN_020CA060(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E80)) return;
      }
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E80, 1, true);
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      // The word popped into R3 comes from the slot overwritten before the call. R3 therefore ends
      // as 0x20, or whatever FUN_020CA060 left there, rather than the caller's R3.
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // Only 12 bytes are checked here, 0x020C9E76 to 0x020C9E81, because this body ends with
          // the pop at 0x020C9E80.
          if ((_t & ~1u) - 0x020C9E76 < 12u) throw JumpError("FUN_020C9E74", 0x020C9E80, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }

    public static void FUN_020C9E84(RecompContext ctx){
      NoteEntry(0x020C9E84);
      uint savedReturn = ctx.R14 & ~1u;
      if (!HasPendingResume || !TakePendingResume(0x020C9E90)) {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9E80, 6, true);
        NoteBlock(ctx, 0x020C9E84);
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020C9E84);
        uint _sp2 = ctx.R13;
        uint _r13w0 = _sp2 - 8;
        NTRModern.ARM9.Memory.Write32(_r13w0, ctx.R3);
        NTRModern.ARM9.Memory.Write32(_r13w0 + 4, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13w0, 2, true);
        ctx.R13 = _sp2 - 8;
        // Same layout as FUN_020C9E74: 0x10 replaces the saved R3 slot at [SP] and becomes the
        // value popped into R3 at the end.
        ctx.R3 = 0x00000010;
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
        uint _f = 0x00000000;
        ctx.N = (int)_f < 0; ctx.Z = _f == 0;
        ctx.R3 = _f;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA060, true);
        ctx.R14 = 0x020C9E91;
        PushActiveCall(0x020C9E90);
        FUN_020CA060(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x020C9E90)) return;
      }
      // The only tail instruction is the pop at 0x020C9E90, charged against base 0x020C9E80 plus
      // one fixed cycle.
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C9E80, 1, true);
      uint _sp1 = ctx.R13;
      uint _r13 = _sp1;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(_r13);
      uint _r14 = NTRModern.ARM9.Memory.Read32(_r13 + 4);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 2, false);
      ctx.R13 = _sp1 + 8;
      uint _t;
      { _t = _r14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
        if ((_t & ~1u) != savedReturn) {
          // The range 0x020C9E86 to 0x020C9E91 is rejected, and 0x020C9E90 is reported as the pop
          // site.
          if ((_t & ~1u) - 0x020C9E86 < 12u) throw JumpError("FUN_020C9E84", 0x020C9E90, _t);
          uint tail = ctx.R14;
          IndirectJump(ctx, _t);
          TailJump(ctx, tail, savedReturn);
        } }
      ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t & 1u) << 5), 255);
    }
  }
}
