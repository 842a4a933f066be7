/*
 * Four ARM7 routines run as C# against a shared RecompContext, with guest memory in Memory and a
 * cycle count in Scheduler. FUN_03800664 calls FUN_03800628 once for each index from 0 to 15.
 * FUN_03800628 then updates the per-index bytes at base+8+index and a byte in a table whose base
 * is stored at 0x03800660. FUN_03800688 removes the record in R0 from a singly linked list whose
 * head word sits at R2+0x3C and whose next pointers sit at +0x50. FUN_038006C4 derives clamped
 * values from two byte records and a signed halfword table, and tail-branches into FUN_0380078A.
 * Each nested call is bracketed by PushActiveCall/PopActiveCall, and the HasPendingResume checks
 * at entry let an unwound call re-enter at a saved label.
 */
namespace RecompiledFuncs.ARM7;

using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

public static partial class Funcs {
public static partial class Original {
    /// <summary>
    /// Takes a base in R0 and an index in R1 and passes both to FUN_03800608. If that returns zero,
    /// nothing else happens. Otherwise the result is passed to FUN_038005A4 (with R1 = base, R2 =
    /// 0xFFFFFFFF) and then to FUN_038005E8. Finally, bit 0 of a table byte is cleared and the byte
    /// at base+8+index is set to 0xFF.
    /// </summary>
    public static void FUN_03800628(RecompContext ctx) {
        Recomp.NoteEntry(0x03800628);
        // The caller's return address with the Thumb bit dropped; the epilogue compares the popped
        // target against it to tell a plain return from a jump elsewhere.
        uint tailLr = ctx.R14 & ~1u;
        // On re-entry after an unwind, control goes straight to the recorded label, skipping the
        // prologue and cycle charge that already ran the first time.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x03800632)) goto resume_03800632;
            if (Recomp.TakePendingResume(0x03800640)) goto resume_03800640;
            if (Recomp.TakePendingResume(0x03800646)) goto resume_03800646;
            if (Recomp.TakePendingResume(0x0380065A)) goto resume_0380065A;
        }
        Scheduler.Cycles += 10;
        Recomp.NoteBlock(ctx, 0x03800628);
        // Once the accumulated cycles reach NextEvent, due scheduler events run before this
        // block's work.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03800628);
        // Pushes R4, R5, R6 and LR as four ascending words below SP. The amount returned by
        // SequentialSaving for the four sequential stores is then taken back off the cycle count.
        uint sp = ctx.R13;
        uint ea = sp - 16;
        Memory.Write32(ea, ctx.R4);
        Memory.Write32(ea + 4, ctx.R5);
        Memory.Write32(ea + 8, ctx.R6);
        Memory.Write32(ea + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4);
        ctx.R13 = (uint)(sp - 16);
        ctx.R5 = (uint)ctx.R0;
        // Copies R1 into R4 by adding zero: N and Z follow the value, while C and V always end
        // clear because adding zero cannot carry or overflow.
        uint op_lhs = ctx.R1;
        uint op_rhs = 0;
        uint op_result = op_lhs + op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_result < op_lhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R4 = (uint)op_result;
        Scheduler.Cycles += 4;
        // Sets the link to 0x03800632 with bit 0 set, so the callee returns in Thumb state to the
        // label below.
        ctx.R14 = 0x03800633;
        Recomp.PushActiveCall(0x03800632);
        Funcs.FUN_03800608(ctx);
        Recomp.PopActiveCall();
        // If the callee began an unwind and TryResumeAt does not claim this call site, this frame
        // returns too, passing the unwind outward.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800632)) return;
resume_03800632:
        Scheduler.Cycles += 4;
        op_lhs = ctx.R0;
        op_rhs = 0;
        op_result = op_lhs + op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_result < op_lhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R6 = (uint)op_result;
        // A zero result from FUN_03800608 skips every update and goes straight to the register
        // restore.
        if (ctx.Z) {
            Scheduler.Cycles += 4;
            goto resume_0380065A;
        }
        Scheduler.Cycles += 10;
        // R2 is zeroed and then inverted, so FUN_038005A4 receives R0 = result, R1 = base and R2 =
        // 0xFFFFFFFF.
        ctx.R2 = 0;
        op_lhs = ctx.R5;
        op_rhs = 0;
        op_result = op_lhs + op_rhs;
        ctx.C = op_result < op_lhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R1 = (uint)op_result;
        op_lhs = ctx.R2;
        op_result = ~op_lhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.R2 = (uint)op_result;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x03800641;
        Recomp.PushActiveCall(0x03800640);
        Funcs.FUN_038005A4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800640)) return;
resume_03800640:
        Scheduler.Cycles += 6;
        // R6 still holds the FUN_03800608 result, which becomes the only argument to FUN_038005E8.
        op_lhs = ctx.R6;
        op_rhs = 0;
        op_result = op_lhs + op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_result < op_lhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R0 = (uint)op_result;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x03800647;
        Recomp.PushActiveCall(0x03800646);
        Funcs.FUN_038005E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800646)) return;
resume_03800646:
        Scheduler.Cycles += 26;
        // R5 becomes base+8, so the byte read is at base+8+index; for example, base 0x02000000 and
        // index 3 give 0x0200000B. Only V is recomputed here, and N, Z and C keep earlier values.
        op_lhs = ctx.R5;
        op_rhs = 8;
        op_result = op_lhs + op_rhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R5 = (uint)op_result;
        ctx.R0 = Memory.Read8(ctx.R5 + ctx.R4);
        // The byte read is scaled by 64 into an offset from the word at 0x03800660; for example,
        // byte 5 gives offset 0x140. The carry is bit 26 of a byte value, so it is always clear.
        ctx.R3 = Loads.Word(0x03800660);
        uint shift_value = ctx.R0;
        uint shift_amount = 6;
        bool shift_carry = (shift_value & (1u << (int)(32 - (int)shift_amount))) != 0;
        uint shift_result = shift_value << (int)shift_amount;
        ctx.C = shift_carry;
        ctx.R2 = shift_result;
        // Read-modify-write that clears only bit 0 of the table byte and leaves its other bits as
        // they were.
        ctx.R1 = Memory.Read8(ctx.R3 + ctx.R2);
        ctx.R0 = 1;
        ctx.R1 = ctx.R1 & ~ctx.R0;
        uint storeEa = ctx.R3 + ctx.R2;
        Memory.Write8(storeEa, (byte)ctx.R1);
        // 0xFF is stored back at base+8+index. The value is positive and nonzero, so N and Z both
        // end clear.
        op_result = 0xFF;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.R0 = (uint)op_result;
        storeEa = ctx.R5 + ctx.R4;
        Memory.Write8(storeEa, (byte)ctx.R0);
// The shared exit, reached both after the updates and by the zero-result skip.
resume_0380065A:
        Scheduler.Cycles += 10;
        // R4–R6 are restored, and the saved LR is then popped into R3, so R3 leaves holding the
        // return address rather than any caller value.
        sp = ctx.R13;
        uint popEa = sp;
        ctx.R4 = Memory.Read32(popEa);
        ctx.R5 = Memory.Read32(popEa + 4);
        ctx.R6 = Memory.Read32(popEa + 8);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popEa, 3);
        ctx.R13 = (uint)(sp + 12);
        uint lrEa = ctx.R13;
        ctx.R3 = Memory.Read32(lrEa);
        ctx.R13 = (uint)(lrEa + 4);
        uint target = ctx.R3;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != tailLr) {
            // A return into the body is accepted only at this label. Any other target from
            // 0x0380062A to 0x0380065F (0x0380062A + 0x36 = 0x03800660) raises JumpError. Targets
            // below 0x0380062A wrap around in the unsigned subtraction and fail the range test.
            if ((target & ~1u) == 0x0380065A) goto resume_0380065A;
            if ((target & ~1u) - 0x0380062A < 0x036) throw Recomp.JumpError(nameof(FUN_03800628), 0x0380065E, target);
            uint nextLr = ctx.R14;
            // Any target outside this body runs through IndirectJump, after which TailJump is
            // given the current link and the entry return address.
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, nextLr, tailLr);
        }
        // Bit 5 of CPSR is the Thumb state bit; it is replaced by bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 255);
    }

    /// <summary>
    /// Takes a base in R0 and calls FUN_03800628(base, i) for i from 0 to 15, so 16 calls in all,
    /// then clears bit 0 of the byte at base itself.
    /// </summary>
    public static void FUN_03800664(RecompContext ctx) {
        Recomp.NoteEntry(0x03800664);
        uint tailLr = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0380066A)) goto resume_0380066A;
            if (Recomp.TakePendingResume(0x03800672)) goto resume_03800672;
        }
        Scheduler.Cycles += 6;
        Recomp.NoteBlock(ctx, 0x03800664);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03800664);
        // Saves R3, R4, R5 and LR; R4 and R5 carry the base and the counter across the calls.
        uint sp = ctx.R13;
        uint ea = sp - 16;
        Memory.Write32(ea, ctx.R3);
        Memory.Write32(ea + 4, ctx.R4);
        Memory.Write32(ea + 8, ctx.R5);
        Memory.Write32(ea + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4);
        ctx.R13 = (uint)(sp - 16);
        ctx.R4 = (uint)ctx.R0;
        ctx.R5 = 0;
// Loop head: NoteBlock and the event check run on every pass, so scheduler events can fire between
// the 16 calls.
resume_0380066A:
        Scheduler.Cycles += 8;
        Recomp.NoteBlock(ctx, 0x0380066A);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0380066A);
        // Arguments for each call: R0 is the base and R1 is the current counter.
        ctx.R0 = ctx.R4;
        uint op_lhs = ctx.R5;
        uint op_rhs = 0;
        uint op_result = op_lhs + op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_result < op_lhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R1 = (uint)op_result;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x03800673;
        Recomp.PushActiveCall(0x03800672);
        Funcs.FUN_03800628(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800672)) return;
resume_03800672:
        Scheduler.Cycles += 6;
        // Increment, then a signed compare with 16: N != V means R5 < 16, so the loop repeats for
        // 1 to 15 and exits when R5 reaches 16.
        ctx.R5 = ctx.R5 + 1;
        op_lhs = ctx.R5;
        op_rhs = 16;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.C = op_lhs >= op_rhs;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += 4;
            goto resume_0380066A;
        }
        Scheduler.Cycles += 20;
        // After the loop, bit 0 of the byte at the base address is cleared in place.
        ctx.R1 = Memory.Read8(ctx.R4);
        ctx.R0 = 1;
        op_lhs = ctx.R1;
        op_rhs = ctx.R0;
        op_result = op_lhs & ~op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.R1 = (uint)op_result;
        uint storeEa = ctx.R4;
        Memory.Write8(storeEa, (byte)ctx.R1);
        // The three popped words restore R3–R5, but R3 is then overwritten with the popped return
        // address.
        uint popSp = ctx.R13;
        uint popEa = popSp;
        ctx.R3 = Memory.Read32(popEa);
        ctx.R4 = Memory.Read32(popEa + 4);
        ctx.R5 = Memory.Read32(popEa + 8);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popEa, 3);
        ctx.R13 = (uint)(popSp + 12);
        uint lrEa = ctx.R13;
        ctx.R3 = Memory.Read32(lrEa);
        ctx.R13 = (uint)(lrEa + 4);
        uint target = ctx.R3;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        if ((target & ~1u) != tailLr) {
            if ((target & ~1u) == 0x0380066A) goto resume_0380066A;
            // Targets 0x03800666 to 0x03800685 other than the loop head raise JumpError;
            // 0x03800666 + 0x20 = 0x03800686.
            if ((target & ~1u) - 0x03800666 < 0x020) throw Recomp.JumpError(nameof(FUN_03800664), 0x03800684, target);
            uint nextLr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, nextLr, tailLr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 255);
    }

    /// <summary>
    /// R0 is the record, R1 a flag and R2 the owner. When R1 is 1, the byte at record+34 is zeroed
    /// and FUN_037FFC18 is called with R1 = record+34 and R2 = 0. In every case the record is then
    /// unlinked from the owner's list.
    /// </summary>
    public static void FUN_03800688(RecompContext ctx) {
        Recomp.NoteEntry(0x03800688);
        uint tailLr = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0380069E)) goto resume_0380069E;
            if (Recomp.TakePendingResume(0x038006AA)) goto resume_038006AA;
            if (Recomp.TakePendingResume(0x038006B4)) goto resume_038006B4;
            if (Recomp.TakePendingResume(0x038006B6)) goto resume_038006B6;
            if (Recomp.TakePendingResume(0x038006BC)) goto resume_038006BC;
        }
        Scheduler.Cycles += 10;
        Recomp.NoteBlock(ctx, 0x03800688);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03800688);
        uint sp = ctx.R13;
        uint ea = sp - 16;
        Memory.Write32(ea, ctx.R3);
        Memory.Write32(ea + 4, ctx.R4);
        Memory.Write32(ea + 8, ctx.R5);
        Memory.Write32(ea + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4);
        ctx.R13 = (uint)(sp - 16);
        // R5 holds the record and R4 the owner; both are read after the call.
        ctx.R5 = (uint)ctx.R0;
        ctx.R4 = (uint)ctx.R2;
        // Only Z is needed; any R1 other than 1 skips the clear and the call.
        uint op_lhs = ctx.R1;
        uint op_rhs = 1;
        uint op_result = op_lhs - op_rhs;
        ctx.Z = op_result == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += 4;
            goto resume_0380069E;
        }
        Scheduler.Cycles += 12;
        ctx.R1 = ctx.R5;
        ctx.R2 = 0;
        op_lhs = ctx.R1;
        op_rhs = 34;
        op_result = op_lhs + op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_result < op_lhs;
        ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
        ctx.R1 = (uint)op_result;
        uint storeEa = ctx.R1;
        Memory.Write8(storeEa, (byte)ctx.R2);
        Scheduler.Cycles += 4;
        ctx.R14 = 0x0380069F;
        Recomp.PushActiveCall(0x0380069E);
        Funcs.FUN_037FFC18(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380069E)) return;
resume_0380069E:
        Scheduler.Cycles += 8;
        // If the head word at owner+0x3C is the record itself, the head is replaced by the
        // record's next pointer at +0x50.
        ctx.R1 = Loads.Word(ctx.R4 + 0x3C);
        op_lhs = ctx.R1;
        op_rhs = ctx.R5;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_lhs >= op_rhs;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += 4;
            goto resume_038006B6;
        }
        Scheduler.Cycles += 8;
        ctx.R0 = Loads.Word(ctx.R5 + 0x50);
        Memory.Write32(ctx.R4 + 0x3C, ctx.R0);
        Scheduler.Cycles += 4;
        goto resume_038006BC;
// Loop body with R1 as the previous node and R0 as its next. When R0 is the record, the previous
// node's +0x50 link is set to the record's next. For example, head → X → record → Y makes X link
// to Y.
resume_038006AA:
        Scheduler.Cycles += 4;
        Recomp.NoteBlock(ctx, 0x038006AA);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038006AA);
        op_lhs = ctx.R0;
        op_rhs = ctx.R5;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_lhs >= op_rhs;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        // No match: fall through to advance R1 to the next node.
        if (!ctx.Z) {
            Scheduler.Cycles += 4;
        }
        else {
            Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R5 + 0x50);
            Memory.Write32(ctx.R1 + 0x50, ctx.R0);
            Scheduler.Cycles += 4;
            goto resume_038006BC;
        }
resume_038006B4:
        Scheduler.Cycles += 2;
        ctx.R1 = (uint)ctx.R0;
// Loads the next link; zero marks the end of the list, and the function exits unchanged when the
// record was not found.
resume_038006B6:
        Scheduler.Cycles += 8;
        ctx.R0 = Loads.Word(ctx.R1 + 0x50);
        op_lhs = ctx.R0;
        op_rhs = 0;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.C = op_lhs >= op_rhs;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += 4;
            goto resume_038006AA;
        }
resume_038006BC:
        Scheduler.Cycles += 10;
        sp = ctx.R13;
        uint popEa = sp;
        ctx.R3 = Memory.Read32(popEa);
        ctx.R4 = Memory.Read32(popEa + 4);
        ctx.R5 = Memory.Read32(popEa + 8);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(popEa, 3);
        ctx.R13 = (uint)(sp + 12);
        uint lrEa = ctx.R13;
        ctx.R3 = Memory.Read32(lrEa);
        ctx.R13 = (uint)(lrEa + 4);
        uint target = ctx.R3;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        // All five labels are valid re-entry points for a popped return address.
        if ((target & ~1u) != tailLr) {
            if ((target & ~1u) == 0x0380069E) goto resume_0380069E;
            if ((target & ~1u) == 0x038006AA) goto resume_038006AA;
            if ((target & ~1u) == 0x038006B4) goto resume_038006B4;
            if ((target & ~1u) == 0x038006B6) goto resume_038006B6;
            if ((target & ~1u) == 0x038006BC) goto resume_038006BC;
            // Other targets from 0x0380068A to 0x038006C1 raise JumpError; 0x0380068A + 0x38 =
            // 0x038006C2.
            if ((target & ~1u) - 0x0380068A < 0x038) throw Recomp.JumpError(nameof(FUN_03800688), 0x038006C0, target);
            uint nextLr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, nextLr, tailLr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 255);
    }

    /// <summary>
    /// R0 is record A and R1 is record B. Four values are derived from them, clamped, partly stored
    /// on the stack, and passed on to FUN_0380078A. Nothing is popped here; the pushed frame is
    /// left in place for FUN_0380078A.
    /// </summary>
    public static void FUN_038006C4(RecompContext ctx) {
        Recomp.NoteEntry(0x038006C4);
        uint tailLr = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0380070C)) goto resume_0380070C;
            if (Recomp.TakePendingResume(0x0380071A)) goto resume_0380071A;
            if (Recomp.TakePendingResume(0x03800722)) goto resume_03800722;
            if (Recomp.TakePendingResume(0x0380072E)) goto resume_0380072E;
            if (Recomp.TakePendingResume(0x03800734)) goto resume_03800734;
        }
        Scheduler.Cycles += 94;
        Recomp.NoteBlock(ctx, 0x038006C4);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038006C4);
        // Pushes R1–R7 and LR, 32 bytes. The slots at SP, SP+4 and SP+8, which held R1–R3, are
        // overwritten below.
        uint sp = ctx.R13;
        uint ea = sp - 32;
        Memory.Write32(ea, ctx.R1);
        Memory.Write32(ea + 4, ctx.R2);
        Memory.Write32(ea + 8, ctx.R3);
        Memory.Write32(ea + 12, ctx.R4);
        Memory.Write32(ea + 16, ctx.R5);
        Memory.Write32(ea + 20, ctx.R6);
        Memory.Write32(ea + 24, ctx.R7);
        Memory.Write32(ea + 28, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 8);
        ctx.R13 = (uint)(sp - 32);
        ctx.R5 = (uint)ctx.R0;
        // R0 becomes T[B[5]] + T[A[4]] + T[A[5]], where T is a signed halfword table whose base is
        // the word at 0x03800794. Each byte index is doubled for 2-byte entries; for example, A[4]
        // = 3 reads offset 6.
        ctx.R0 = Memory.Read8(ctx.R1 + 0x0005);
        ctx.R3 = Loads.Word(0x03800794);
        ctx.R4 = Memory.Read8(ctx.R5 + 5);
        uint shift_value = ctx.R0;
        uint shift_amount = 1;
        uint shift_result = shift_value << (int)shift_amount;
        ctx.R0 = shift_result;
        // The incoming R2 is written over the saved-R1 slot at the new SP.
        Memory.Write32(ctx.R13, ctx.R2);
        uint loadEa = ctx.R3 + ctx.R0;
        ctx.R2 = Loads.SignedHalfword(loadEa);
        ctx.R0 = Memory.Read8(ctx.R5 + 4);
        shift_value = ctx.R4;
        shift_amount = 1;
        shift_result = shift_value << (int)shift_amount;
        ctx.R4 = shift_result;
        shift_value = ctx.R0;
        shift_amount = 1;
        shift_result = shift_value << (int)shift_amount;
        ctx.R0 = shift_result;
        loadEa = ctx.R3 + ctx.R0;
        ctx.R0 = Loads.SignedHalfword(loadEa);
        loadEa = ctx.R3 + ctx.R4;
        ctx.R3 = Loads.SignedHalfword(loadEa);
        // R4 takes A[1], which later serves as a scale factor for A[8].
        ctx.R4 = Memory.Read8(ctx.R5 + 1);
        ctx.R0 = ctx.R0 + ctx.R3;
        ctx.R0 = ctx.R2 + ctx.R0;
        // R1 becomes the signed halfword at A+10 plus the signed halfword at B+6.
        ctx.R2 = 10;
        loadEa = ctx.R5 + ctx.R2;
        ctx.R3 = Loads.SignedHalfword(loadEa);
        ctx.R2 = 6;
        loadEa = ctx.R1 + ctx.R2;
        ctx.R1 = Loads.SignedHalfword(loadEa);
        ctx.R1 = ctx.R3 + ctx.R1;
        loadEa = ctx.R5 + ctx.R2;
        // R3 = ((signed A[6]) * (A[7] * 64)) >> 7, plus the signed halfword at A+12. For example,
        // A[6] = -3 and A[7] = 10 give -1920 >> 7 = -15.
        ctx.R3 = (uint)(sbyte)Memory.Read8(loadEa);
        ctx.R2 = Memory.Read8(ctx.R5 + 7);
        shift_value = ctx.R2;
        shift_amount = 6;
        shift_result = shift_value << (int)shift_amount;
        ctx.R2 = shift_result;
        Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
        uint mult_value = ctx.R3 * ctx.R2;
        ctx.R2 = mult_value;
        shift_value = ctx.R2;
        shift_amount = 7;
        shift_result = (uint)((int)shift_value >> (int)shift_amount);
        ctx.R3 = shift_result;
        ctx.R2 = 12;
        loadEa = ctx.R5 + ctx.R2;
        ctx.R2 = Loads.SignedHalfword(loadEa);
        ctx.R3 = ctx.R3 + ctx.R2;
        ctx.R2 = 8;
        loadEa = ctx.R5 + ctx.R2;
        ctx.R2 = (uint)(sbyte)Memory.Read8(loadEa);
        // When A[1] is 127, R2 keeps signed A[8]. Otherwise R2 = (A[8] * A[1] + 64) >> 7, which
        // rounds the product divided by 128; for example, 100 and 64 give 6464 >> 7 = 50.
        uint op_lhs = ctx.R4;
        uint op_rhs = 127;
        uint op_result = op_lhs - op_rhs;
        ctx.Z = op_result == 0;
        if (ctx.Z) {
            Scheduler.Cycles += 4;
        } else {
            Scheduler.Cycles += 6;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R4);
            mult_value = ctx.R2 * ctx.R4;
            ctx.R4 = mult_value;
            ctx.R4 = ctx.R4 + 64;
            shift_value = ctx.R4;
            shift_amount = 7;
            shift_result = (uint)((int)shift_value >> (int)shift_amount);
            ctx.R2 = shift_result;
        }
resume_0380070C:
        Scheduler.Cycles += 16;
        // The signed byte A[9] is added to the result.
        ctx.R4 = 9;
        loadEa = ctx.R5 + ctx.R4;
        ctx.R4 = (uint)(sbyte)Memory.Read8(loadEa);
        ctx.R2 = ctx.R2 + ctx.R4;
        // Signed compare: an R0 below the word at 0x03800798 is raised to that word, which acts as
        // a lower bound.
        ctx.R4 = Loads.Word(0x03800798);
        op_lhs = ctx.R0;
        op_rhs = ctx.R4;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += 4;
        }
        else {
            Scheduler.Cycles += 2;
            ctx.R0 = (uint)ctx.R4;
        }
resume_0380071A:
        Scheduler.Cycles += 8;
        // The same lower bound from 0x03800798 is applied to R1.
        ctx.R4 = Loads.Word(0x03800798);
        op_lhs = ctx.R1;
        op_rhs = ctx.R4;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += 4;
        }
        else {
            Scheduler.Cycles += 2;
            ctx.R1 = (uint)ctx.R4;
        }
resume_03800722:
        Scheduler.Cycles += 8;
        // R4 = ~127 = -128. An R2 below -128 becomes -128 and skips the upper test.
        ctx.R4 = 127;
        ctx.R4 = ~ctx.R4;
        op_lhs = ctx.R2;
        op_rhs = ctx.R4;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += 4;
        }
        else {
            Scheduler.Cycles += 4;
            op_lhs = ctx.R4;
            op_rhs = 0;
            op_result = op_lhs + op_rhs;
            ctx.V = (int)((op_lhs ^ op_result) & (op_rhs ^ op_result)) < 0;
            ctx.R2 = (uint)op_result;
            Scheduler.Cycles += 4;
            goto resume_03800734;
        }
// An R2 above 127 becomes 127, so R2 ends in the range -128 to 127.
resume_0380072E:
        Scheduler.Cycles += 4;
        op_lhs = ctx.R2;
        op_rhs = 127;
        op_result = op_lhs - op_rhs;
        ctx.N = (int)op_result < 0;
        ctx.Z = op_result == 0;
        ctx.V = (int)((op_lhs ^ op_rhs) & (op_lhs ^ op_result)) < 0;
        if (ctx.Z || ctx.N != ctx.V) {
            Scheduler.Cycles += 4;
        }
        else {
            Scheduler.Cycles += 2;
            ctx.R2 = 127;
        }
// Each shift-left-then-arithmetic-right pair sign-extends a low field; for example, R0 =
// 0x00018000 gives R7 = 0xFFFF8000.
resume_03800734:
        Scheduler.Cycles += 26;
        shift_value = ctx.R0;
        shift_amount = 16;
        shift_result = (uint)((int)shift_value << (int)shift_amount);
        ctx.R0 = shift_result;
        shift_value = ctx.R0;
        shift_amount = 16;
        shift_result = (uint)((int)shift_value >> (int)shift_amount);
        ctx.R7 = shift_result;
        shift_value = ctx.R3;
        shift_amount = 16;
        shift_result = (uint)((int)shift_value << (int)shift_amount);
        ctx.R0 = shift_result;
        shift_value = ctx.R0;
        shift_amount = 16;
        shift_result = (uint)((int)shift_value >> (int)shift_amount);
        ctx.R0 = shift_result;
        // The sign-extended R3 goes to SP+4 and R2 as a signed byte goes to SP+8. Because R2 is
        // already clamped, the byte extension keeps its value.
        Memory.Write32(ctx.R13 + 4, ctx.R0);
        shift_value = ctx.R2;
        shift_amount = 24;
        shift_result = (uint)((int)shift_value << (int)shift_amount);
        ctx.R0 = shift_result;
        shift_value = ctx.R0;
        shift_amount = 24;
        shift_result = (uint)((int)shift_value >> (int)shift_amount);
        ctx.R0 = shift_result;
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        shift_value = ctx.R1;
        shift_amount = 16;
        shift_result = (uint)((int)shift_value << (int)shift_amount);
        ctx.R0 = shift_result;
        // R4 takes the word at A+0x3C.
        ctx.R4 = Loads.Word(ctx.R5 + 0x3C);
        shift_value = ctx.R0;
        shift_amount = 16;
        shift_result = (uint)((int)shift_value >> (int)shift_amount);
        ctx.N = (int)shift_result < 0;
        ctx.Z = shift_result == 0;
        // Carry is bit 15 of R1 << 16, whose low 16 bits are zero, so C always ends clear; N and Z
        // follow R6.
        ctx.C = (ctx.R0 & 0x8000u) != 0;
        ctx.R6 = shift_result;
        Scheduler.Cycles += 4;
        // R14 keeps the entry return address, so FUN_0380078A acts as a branch without link.
        // TailJump then receives the link left after the call together with the entry address.
        uint nextLr = ctx.R14;
        Funcs.FUN_0380078A(ctx);
        Recomp.TailJump(ctx, nextLr, tailLr);
    }
}
}
