/*
 * Emulates six short guest routines on a shared register context, with each method charging its
 * instruction fetch and memory cycles to the scheduler and servicing due events once at entry.
 * Several of them push registers and the link value onto the emulated stack and then pop the
 * return address back. The popped value either returns to the caller, re-enters a block of the
 * same routine, raises a jump error when it lands inside the routine's own range, or is followed
 * as an indirect jump. Three of the routines index a shared table of 0x24-byte entries at
 * 0x0212C2C0. Two of those use a word at 0x0212C280 as the index, and the third uses a byte taken
 * from its argument. Two routines can resume partway through, after an unwinding callee, through
 * the pending-resume checks.
 */
global using static RecompiledFuncs.ARM9.Funcs;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 and pushes R4 and R14. If R0 is non-zero it calls FUN_02003B20. It then stores
        /// R4 at 0x02129260 + 8 and returns with R0 holding 0x02129260.
        /// </summary>
        public static void FUN_020299BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020299BC);
            // The caller's return address with the Thumb bit cleared is used later to tell a plain
            // return from any other popped target.
            var localReturn = ctx.R14 & ~1u;
            // When a resume is pending at 0x020299C6, the prologue, the test and the call are all
            // skipped, so control goes straight to the store and pop that follow the call.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x020299C6)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020299A0, 2, true) + CPUTiming.FetchCycles(0x020299C0, 1, true);
                Recomp.NoteBlock(ctx, 0x020299BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020299BC);
                var stackPointer0 = ctx.R13;
                var address0 = stackPointer0 - 0x8;
                Memory.Write32(address0, ctx.R4);
                Memory.Write32(address0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address0, 2, true);
                ctx.R13 = stackPointer0 - 8;
                // Adding zero is a flag-setting move: N and Z follow R0, and C and V always come
                // out false. For example, R0 = 0 gives Z set and the call is skipped.
                var v0 = ctx.R0;
                var v1 = 0u;
                var result0 = v0 + v1;
                ctx.N = (int)result0 < 0;
                ctx.Z = result0 == 0;
                ctx.C = result0 < v0;
                ctx.V = (int)(((v0 ^ result0) & (v1 ^ result0))) < 0;
                ctx.R4 = result0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020299C6, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020299C0, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B20, false);
                    ctx.R14 = 0x020299C7;
                    // The call site is pushed before the call and popped after it, so an unwinding
                    // callee can be resumed at 0x020299C6 here; if resuming fails, the method
                    // returns without popping its frame.
                    Recomp.PushActiveCall(0x020299C6);
                    FUN_02003B20(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020299C6))
                        return;
                }
            }
            uint result1;
            while (true)
            {
                // The extra cycle and the three fetches cover the literal load, the store and the
                // pop.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020299C0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020299CC);
                ctx.R0 = 0x02129260;
                // In the Z path R4 still holds the incoming R0. In the call path R4 holds whatever
                // the callee left in it.
                Memory.Write32(ctx.R0 + 8, ctx.R4);
                var stackPointer1 = ctx.R13;
                var address1 = stackPointer1;
                ctx.R4 = Memory.Read32(address1);
                result1 = Memory.Read32(address1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 2, false);
                ctx.R13 = (uint)(stackPointer1 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(result1, (result1 & 1) != 0);
                // The unsigned subtraction wraps any target below 0x020299BE to a large value, so
                // only targets inside the routine's own 0x12-byte span raise a JumpError.
                if ((result1 & ~1u) != localReturn)
                {
                    // A popped target equal to this routine's second block runs the store and pop
                    // again instead of leaving.
                    if ((result1 & ~1u) == 0x020299C6)
                        continue;
                    if ((result1 & ~1u) - 0x020299BE < 0x12)
                        throw Recomp.JumpError(nameof(FUN_020299BC), 0x020299CA, result1);
                    var returnReturn = ctx.R14;
                    // Any outside target runs as an indirect jump, and TailJump then carries it
                    // back toward the saved return.
                    Recomp.IndirectJump(ctx, result1);
                    Recomp.TailJump(ctx, returnReturn, localReturn);
                }
                break;
            }
            // Bit 5 of CPSR, the Thumb flag, is copied from bit 0 of the return address. The caller
            // then continues in the mode its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (result1 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Takes an object pointer in R0. It writes 0x020FACAC into the object's first word and
        /// clears the word that the object's second field points to, when that field is non-zero.
        /// It then passes the object to FUN_0205799C and returns the same pointer in R0.
        /// </summary>
        public static void FUN_020299D0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020299D0);
            var localReturn = ctx.R14 & ~1u;
            // These two flags select the resume point: the one before the call re-enters at the
            // flag-setting move, and the one after the call skips the move and the call.
            var resumeBeforeCall = false;
            var resumeAfterCall = false;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020299E2))
                    resumeBeforeCall = true;
                else if (Recomp.TakePendingResume(0x020299E8))
                    resumeAfterCall = true;
            }
            if (!resumeBeforeCall && !resumeAfterCall)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020299C0, 7, true);
                Recomp.NoteBlock(ctx, 0x020299D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020299D0);
                var stackPointer0 = ctx.R13;
                var address0 = stackPointer0 - 0x8;
                Memory.Write32(address0, ctx.R4);
                Memory.Write32(address0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address0, 2, true);
                ctx.R13 = stackPointer0 - 8;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020299EC);
                ctx.R0 = 0x020FACAC;
                // The field at offset 4 is read before offset 0 is overwritten, so the read always
                // sees the caller's value.
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                Memory.Write32(ctx.R4, ctx.R0);
                var v0 = ctx.R1;
                ctx.Z = v0 == 0;
                // A null field at offset 4 skips the store through it. Otherwise the store writes
                // a zero word to that address.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020299E2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020299C0, 1, true) + CPUTiming.FetchCycles(0x020299E0, 1, true);
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R1, ctx.R0);
                }
            }
            uint result2;
            while (true)
            {
                if (!resumeAfterCall)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020299E0, 3, true);
                    var v1 = ctx.R4;
                    var v2 = 0u;
                    // Adding zero copies R4 into R0 and sets N and Z from it, so the callee
                    // receives the object pointer as its argument.
                    var result0 = v1 + v2;
                    ctx.N = (int)result0 < 0;
                    ctx.Z = result0 == 0;
                    ctx.C = result0 < v1;
                    ctx.V = (int)(((v1 ^ result0) & (v2 ^ result0))) < 0;
                    ctx.R0 = result0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                    ctx.R14 = 0x020299E9;
                    Recomp.PushActiveCall(0x020299E8);
                    FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020299E8))
                        return;
                }
                // The after-call resume applies only to the first pass, so a later loop iteration
                // caused by a popped 0x020299E2 performs the call again.
                resumeAfterCall = false;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020299E0, 2, true);
                var v3 = ctx.R4;
                var v4 = 0u;
                // R0 is reloaded from R4 after the call, so the routine returns its argument no
                // matter what the callee left in R0.
                var result1 = v3 + v4;
                ctx.N = (int)result1 < 0;
                ctx.Z = result1 == 0;
                ctx.C = result1 < v3;
                ctx.V = (int)(((v3 ^ result1) & (v4 ^ result1))) < 0;
                ctx.R0 = result1;
                var stackPointer1 = ctx.R13;
                var address1 = stackPointer1;
                ctx.R4 = Memory.Read32(address1);
                result2 = Memory.Read32(address1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 2, false);
                ctx.R13 = (uint)(stackPointer1 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(result2, (result2 & 1) != 0);
                if ((result2 & ~1u) != localReturn)
                {
                    if ((result2 & ~1u) == 0x020299E2)
                        continue;
                    // Only targets in the 0x1E bytes starting at 0x020299D2 count as jumps into
                    // the routine's own body; lower targets wrap and pass through to the indirect
                    // jump.
                    if ((result2 & ~1u) - 0x020299D2 < 0x1E)
                        throw Recomp.JumpError(nameof(FUN_020299D0), 0x020299EA, result2);
                    var returnReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, result2);
                    Recomp.TailJump(ctx, returnReturn, localReturn);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (result2 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Takes three output pointers in R0, R1 and R2 and selects a table entry at 0x0212C2C0 +
        /// 0x24 times the word at 0x0212C280. It writes the entry's words at +0x18, +0x1C and +0x20
        /// through the three pointers. It then overwrites those three words with the words at +0xC,
        /// +0x10 and +0x14.
        /// </summary>
        public static void FUN_020299F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020299F0);
            var localReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020299E0, 8, true) + CPUTiming.FetchCycles(0x02029A00, 12, true);
            Recomp.NoteBlock(ctx, 0x020299F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020299F0);
            var stackPointer0 = ctx.R13;
            var address0 = stackPointer0 - 0x10;
            Memory.Write32(address0, ctx.R3);
            Memory.Write32(address0 + 4, ctx.R4);
            Memory.Write32(address0 + 8, ctx.R5);
            Memory.Write32(address0 + 12, ctx.R14);
            // Four registers are saved, so the sequential-access saving covers four words rather
            // than two.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address0, 4, true);
            ctx.R13 = stackPointer0 - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A18);
            ctx.R3 = 0x0212C280;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A1C);
            ctx.R5 = 0x0212C2C0;
            ctx.R4 = Loads.Word(ctx.R3);
            ctx.R3 = 0x24;
            // The multiply is 32-bit and wraps. For example, index 2 gives 0x48 and an entry at
            // 0x0212C308.
            var v0 = ctx.R4 * ctx.R3;
            ctx.R3 = v0;
            var v1 = ctx.R5;
            var v2 = ctx.R3;
            var result0 = v1 + v2;
            ctx.N = (int)result0 < 0;
            ctx.Z = result0 == 0;
            ctx.C = result0 < v1;
            ctx.V = (int)(((v1 ^ result0) & (v2 ^ result0))) < 0;
            ctx.R3 = result0;
            ctx.R4 = Loads.Word(ctx.R3 + 0x18);
            // The three older values are written out before the copy, so the callers receive the
            // previous contents rather than the new ones.
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R3 + 0x1C);
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3 + 0x20);
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3 + 0xC);
            // After these three stores, offsets +0x18 to +0x20 equal +0xC to +0x14, so a second
            // call with no change in between reads back that same triple.
            Memory.Write32(ctx.R3 + 0x18, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3 + 0x10);
            Memory.Write32(ctx.R3 + 0x1C, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R3 + 0x14);
            Memory.Write32(ctx.R3 + 0x20, ctx.R0);
            var stackPointer1 = ctx.R13;
            var address1 = stackPointer1;
            ctx.R3 = Memory.Read32(address1);
            ctx.R4 = Memory.Read32(address1 + 4);
            ctx.R5 = Memory.Read32(address1 + 8);
            var result1 = Memory.Read32(address1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 4, false);
            ctx.R13 = (uint)(stackPointer1 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(result1, (result1 & 1) != 0);
            if ((result1 & ~1u) != localReturn)
            {
                // A return into this routine's 0x2E-byte span is a JumpError. Any other foreign
                // target is taken as an indirect jump.
                if ((result1 & ~1u) - 0x020299F2 < 0x2E)
                    throw Recomp.JumpError(nameof(FUN_020299F0), 0x02029A16, result1);
                var returnReturn = ctx.R14;
                Recomp.IndirectJump(ctx, result1);
                Recomp.TailJump(ctx, returnReturn, localReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Uses the same indexing as FUN_020299F0 and writes the entry's words at +0xC, +0x10 and
        /// +0x14 through R0, R1 and R2. It leaves the table unchanged.
        /// </summary>
        public static void FUN_02029A20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02029A20);
            var localReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02029A20, 14, true);
            Recomp.NoteBlock(ctx, 0x02029A20);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02029A20);
            var stackPointer0 = ctx.R13;
            var address0 = stackPointer0 - 0x10;
            Memory.Write32(address0, ctx.R3);
            Memory.Write32(address0 + 4, ctx.R4);
            Memory.Write32(address0 + 8, ctx.R5);
            Memory.Write32(address0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address0, 4, true);
            ctx.R13 = stackPointer0 - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A3C);
            ctx.R3 = 0x0212C280;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A40);
            ctx.R5 = 0x0212C2C0;
            ctx.R4 = Loads.Word(ctx.R3);
            ctx.R3 = 0x24;
            var v0 = ctx.R4 * ctx.R3;
            ctx.R3 = v0;
            var v1 = ctx.R5;
            var v2 = ctx.R3;
            var result0 = v1 + v2;
            ctx.N = (int)result0 < 0;
            ctx.Z = result0 == 0;
            ctx.C = result0 < v1;
            ctx.V = (int)(((v1 ^ result0) & (v2 ^ result0))) < 0;
            // The entry address is kept in R4 so that R3 can carry the first loaded word. Both
            // registers are restored by the pop.
            ctx.R4 = result0;
            ctx.R3 = Loads.Word(ctx.R4 + 0xC);
            Memory.Write32(ctx.R0, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R4 + 0x10);
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x14);
            Memory.Write32(ctx.R2, ctx.R0);
            var stackPointer1 = ctx.R13;
            var address1 = stackPointer1;
            ctx.R3 = Memory.Read32(address1);
            ctx.R4 = Memory.Read32(address1 + 4);
            ctx.R5 = Memory.Read32(address1 + 8);
            var result1 = Memory.Read32(address1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address1, 4, false);
            ctx.R13 = (uint)(stackPointer1 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(result1, (result1 & 1) != 0);
            if ((result1 & ~1u) != localReturn)
            {
                if ((result1 & ~1u) - 0x02029A22 < 0x22)
                    throw Recomp.JumpError(nameof(FUN_02029A20), 0x02029A3A, result1);
                var returnReturn = ctx.R14;
                Recomp.IndirectJump(ctx, result1);
                Recomp.TailJump(ctx, returnReturn, localReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Does nothing but return to the address in R14. It charges one fetch and services any due
        /// events first.
        /// </summary>
        public static void FUN_02029A44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02029A44);
            var localReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029A40, 1, true);
            Recomp.NoteBlock(ctx, 0x02029A44);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02029A44);
            var bx0ReturnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bx0ReturnAddress, (bx0ReturnAddress & 1) != 0);
            // No stack frame exists, so a non-matching R14 goes straight to the indirect jump with
            // no range check.
            if ((bx0ReturnAddress & ~1u) != localReturn)
            {
                var returnReturn = ctx.R14;
                Recomp.IndirectJump(ctx, bx0ReturnAddress);
                Recomp.TailJump(ctx, returnReturn, localReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Takes a pointer in R0, adds a value read from just before it into a field of a table
        /// entry, and then continues at a fixed target instead of returning. It pushes no frame, so
        /// R14 still holds the caller's return and the target returns there.
        /// </summary>
        public static void FUN_02029A48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02029A48);
            var localReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029A40, 12, true) + CPUTiming.FetchCycles(0x02029A60, 5, true);
            Recomp.NoteBlock(ctx, 0x02029A48);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02029A48);
            // The byte at R0 + 3 selects the entry. Its range of 0 to 255 keeps the offset at 255
            // * 0x24 = 0x23DC or below.
            ctx.R2 = Memory.Read8(ctx.R0 + 3);
            ctx.R1 = ctx.R0;
            ctx.R0 = 0x24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A6C);
            ctx.R3 = 0x0212C2C0;
            var v0 = ctx.R2 * ctx.R0;
            ctx.R0 = v0;
            ctx.R3 = ctx.R3 + ctx.R0;
            // With R1 = R0 - 0x10, the load at R1 + 0xC reads the word at R0 - 4.
            ctx.R1 = ctx.R1 - 0x10;
            ctx.R0 = Loads.Word(ctx.R1 + 0xC);
            ctx.R2 = Loads.Word(ctx.R3 + 0x14);
            // The left and right shifts by two clear the top two bits. For example, 0xC0000005
            // becomes 5 before it is added to the word at entry + 0x14.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 >> 2;
            ctx.R0 = ctx.R2 + ctx.R0;
            Memory.Write32(ctx.R3 + 0x14, ctx.R0);
            // R0 leaves as the argument minus 0x10, and R1 leaves as 0x0212C298. Both become
            // arguments for the target.
            var v1 = ctx.R1;
            var v2 = 0u;
            var result0 = v1 + v2;
            ctx.N = (int)result0 < 0;
            ctx.Z = result0 == 0;
            ctx.C = result0 < v1;
            ctx.V = (int)(((v1 ^ result0) & (v2 ^ result0))) < 0;
            ctx.R0 = result0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A70);
            ctx.R1 = 0x0212C298;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029A74);
            // 33725049 is 0x02029A79, so its odd low bit selects Thumb at 0x02029A78.
            ctx.R3 = 33725049;
            var v3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(v3, (v3 & 1) != 0);
            if ((v3 & ~1u) != localReturn)
            {
                // 0x02029A78 minus 0x02029A4A is exactly 0x2E, which is not below 0x2E. The fixed
                // target therefore passes the range check and runs as an indirect jump.
                if ((v3 & ~1u) - 0x02029A4A < 0x2E)
                    throw Recomp.JumpError(nameof(FUN_02029A48), 0x02029A68, v3);
                var returnReturn = ctx.R14;
                Recomp.IndirectJump(ctx, v3);
                Recomp.TailJump(ctx, returnReturn, localReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
