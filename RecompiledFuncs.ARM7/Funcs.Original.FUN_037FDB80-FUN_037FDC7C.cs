/*
 * Runs a set of ARM7 routines as C# methods over a shared register context ctx. Each method
 * charges cycles to Scheduler.Cycles, reads and writes emulated memory, and ends by returning
 * through R14 or jumping on. The main path keeps a list of nodes ordered by a 64-bit value stored
 * at node+12 (low word) and node+16 (high word). FUN_037FDC7C chooses that value for a node and
 * then enters FUN_037FDD58 with the list head in R3. static_1_037FDD08 compares the node with one
 * entry and either links it in before that entry or steps on. When the node becomes the head,
 * FUN_037FDB90 turns the distance between its value and FUN_037FDADC's 64-bit result into a 16-bit
 * count and writes it to memory.
 */
using System;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Returns in R0 the halfword stored at the address held in the literal word at
            /// 0x037FDB8C. It stacks nothing and changes no register but R0, so the exit goes
            /// straight back through R14.
            /// </summary>
            public static void FUN_037FDB80(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDB80u);
                // thisFunc is the return address at entry with bit 0 cleared. The exit code
                // compares R14 with it to tell a plain return from a jump elsewhere.
                uint thisFunc = ctx.R14 & ~1u;
                Scheduler.Cycles += (long)10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDB80u);
                // Pending scheduler events are serviced before the body runs, once the charged
                // cycles reach Scheduler.NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDB80u);
                }
LAB_037FDB80:
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FDB8Cu);
                // The first load fetches a pointer from the literal word. The second reads the
                // 16-bit value at that pointer, zero-extended into R0.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
LAB_037FDB88:
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to thisFunc is a normal return and falls through to the CPSR
                // update. Any other target is handed to IndirectJump and then TailJump.
                if ((target & ~1u) != thisFunc) {
                    // A target from 0x037FDB82 up to 0x037FDB8C lies inside this method's own
                    // code, so it is reported through JumpError instead of being jumped to.
                    if (((target & ~1u) >= 0x037FDB82u) && ((target & ~1u) < 0x037FDB8Cu)) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FDB80", 0x037FDB88u, target);
                    }
                    uint resumeAddress = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, resumeAddress, thisFunc);
                }
                // Bit 0 of the return address is copied into CPSR bit 5. An odd R14 therefore
                // resumes in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a node in R0 and subtracts FUN_037FDADC's 64-bit result from the node's value
            /// at +12/+16. It turns the difference into a 16-bit count and calls FUN_037FBD40. It
            /// then writes the count and 0xC1 as two halfwords at the address in the literal word
            /// at 0x037FDC18, and calls FUN_037FBDD4.
            /// </summary>
            public static void FUN_037FDB90(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDB90u);
                uint thisFunc = ctx.R14 & ~1u;
                // Each TakePendingResume check matches one call-return address. A match jumps
                // straight past that call, so an interrupted call chain continues where it stopped
                // instead of rerunning the prologue.
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDB9Cu)) {
                    goto AFTER_CALL_0x037FDB9C;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDBC8u)) {
                    goto AFTER_CALL_0x037FDBC8;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDBECu)) {
                    goto LAB_037FDBEC;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDC04u)) {
                    goto AFTER_CALL_0x037FDC04;
                }
                Scheduler.Cycles += (long)6;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDB90u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDB90u);
                }
LAB_037FDB90:
                uint oldSp_037FDB90 = ctx.R13;
                uint addr_037FDB90 = oldSp_037FDB90 - 0x00000010u;
                Memory.Write32(addr_037FDB90 + 0u, ctx.R4);
                Memory.Write32(addr_037FDB90 + 4u, ctx.R5);
                Memory.Write32(addr_037FDB90 + 8u, ctx.R6);
                Memory.Write32(addr_037FDB90 + 12u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_037FDB90, 4);
                ctx.R13 = oldSp_037FDB90 - 0x00000010u;
                // R5 keeps the node pointer across the call, because R0 and R1 hold FUN_037FDADC's
                // result afterwards.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDB9Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDB9Cu);
                Funcs.FUN_037FDADC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // While unwinding, the method continues only if TryResumeAt accepts this call
                // site. Otherwise it returns at once and skips the rest of the body.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDB9Cu)) {
                    return;
                }
AFTER_CALL_0x037FDB9C:
LAB_037FDB9C:
                Scheduler.Cycles += (long)30;
                ctx.R4 = 0x00000000u;
                ctx.R3 = LibRecomp.ARM7.Loads.Word(0x037FDC0Cu);
                ctx.R2 = ctx.R4;
                // Zeroes the halfword at the address from the literal word at 0x037FDC0C, before
                // the new count is worked out.
                Memory.Write16(ctx.R3, (ushort)ctx.R4);
                // The node's 64-bit value is read as its low word at +12 into R12 and its high
                // word at +16 into R3.
                ctx.R12 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 12u);
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 16u);
                {
                    uint opnd_xf8au = ctx.R12;
                    uint opnd_i4itf2 = ctx.R0;
                    // Low half of a 64-bit subtraction: R6 = low word minus R0. C is set when no
                    // borrow occurs, so the next line can use it.
                    uint opnd_boqfey = opnd_xf8au - opnd_i4itf2;
                    ctx.N = ((int)opnd_boqfey) < 0;ctx.Z = opnd_boqfey == 0;ctx.C = opnd_xf8au >= opnd_i4itf2;ctx.V = (((opnd_xf8au ^ opnd_i4itf2) & (opnd_xf8au ^ opnd_boqfey)) & 0x80000000u) != 0;
                    ctx.R6 = opnd_boqfey;
                }
                // High half: R5 = R3 - R1 - borrow, so R5:R6 is the node value minus R1:R0.
                // Example: 0x1_00000010 minus 0x0_00000020 gives R6 = 0xFFFFFFF0 with a borrow,
                // and R5 = 1 - 0 - 1 = 0.
                ctx.R5 = ctx.R3 - ctx.R1 - ((!(ctx.C)) ? 1u : 0u);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x037FDC10u);
                // Arguments for FUN_037FBD40 are R0 = 1, R1 = the literal word at 0x037FDC10, and
                // R2 = 0 (copied from R4 above).
                ctx.R0 = 0x00000001u;
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDBC8u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDBC8u);
                Funcs.FUN_037FBD40(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDBC8u)) {
                    return;
                }
AFTER_CALL_0x037FDBC8:
LAB_037FDBC8:
                Scheduler.Cycles += (long)8;
                {
                    uint opnd_3z4t42 = ctx.R6;
                    uint opnd_b6r3k6 = 0x00000000u;
                    // Compares the 64-bit distance R5:R6 with zero. Subtracting 0 from the low
                    // word always leaves C set, so the SBC below is R5 - 0, and its N != V result
                    // means the distance is negative.
                    uint opnd_9lz2xj = opnd_3z4t42 - opnd_b6r3k6;
                    ctx.C = opnd_3z4t42 >= opnd_b6r3k6;
                    ctx.R0 = opnd_9lz2xj;
                }
                {
                    uint opnd_50f6ym = ctx.R5;
                    uint opnd_2n5shl = 0x00000000u;
                    uint opnd_jd1pyx = (uint)((!(ctx.C)) ? 1 : 0);
                    uint opnd_su8ao7 = opnd_50f6ym - opnd_2n5shl - opnd_jd1pyx;
                    ctx.N = ((int)opnd_su8ao7) < 0;ctx.Z = opnd_su8ao7 == 0;ctx.C = opnd_50f6ym >= (ulong)opnd_2n5shl + opnd_jd1pyx;ctx.V = (((opnd_50f6ym ^ opnd_2n5shl) & (opnd_50f6ym ^ opnd_su8ao7)) & 0x80000000u) != 0;
                    ctx.R0 = opnd_su8ao7;
                }
                // A negative distance means the node's value is below FUN_037FDADC's result. R4
                // then takes the literal word at 0x037FDC14, and the range test is skipped.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += (long)2;
                    ctx.R4 = LibRecomp.ARM7.Loads.Word(0x037FDC14u);
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += (long)4;
                    goto LAB_037FDBEC;
                }
                Scheduler.Cycles += (long)10;
                {
                    // Second 64-bit compare: R5:R6 against 0x10000, with R4 (still 0) as the high
                    // word. N != V means the distance is below 0x10000.
                    uint opnd_t39e9w = ctx.R6;
                    uint opnd_8f6kxe = 0x00010000u;
                    uint opnd_umxjkn = opnd_t39e9w - opnd_8f6kxe;
                    ctx.C = opnd_t39e9w >= opnd_8f6kxe;
                    ctx.R0 = opnd_umxjkn;
                }
                {
                    uint opnd_2sv099 = ctx.R5;
                    uint opnd_2xh18e = ctx.R4;
                    uint opnd_kbaq2n = (uint)((!(ctx.C)) ? 1 : 0);
                    uint opnd_w1r1w8 = opnd_2sv099 - opnd_2xh18e - opnd_kbaq2n;
                    ctx.N = ((int)opnd_w1r1w8) < 0;ctx.Z = opnd_w1r1w8 == 0;ctx.C = opnd_2sv099 >= (ulong)opnd_2xh18e + opnd_kbaq2n;ctx.V = (((opnd_2sv099 ^ opnd_2xh18e) & (opnd_2sv099 ^ opnd_w1r1w8)) & 0x80000000u) != 0;
                    ctx.R0 = opnd_w1r1w8;
                }
                // For a distance d below 0x10000, the shift pair makes R4 = (~d) & 0xFFFF.
                // Example: d = 0x100 gives 0xFEFF, and d = 0 gives 0xFFFF. A distance of 0x10000
                // or more leaves R4 at 0.
                if (ctx.N != ctx.V) {
                    ctx.R0 = ~ctx.R6;
                }
                if (ctx.N != ctx.V) {
                    ctx.R0 = ctx.R0 << (int)16;
                }
                if (ctx.N != ctx.V) {
                    ctx.R4 = ctx.R0 >> (int)16;
                }
// Every path arrives with the count in R4: 0 for large distances, the complement for small ones,
// or the literal word for negative ones.
LAB_037FDBEC:
                Scheduler.Cycles += (long)14;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(0x037FDC18u);
                ctx.R1 = 0x000000C1u;
                // Only the low 16 bits of R4 are written, into the first halfword. 0xC1 goes into
                // the halfword after it.
                Memory.Write16(ctx.R2, (ushort)ctx.R4);
                // R0 = 0x10 is the argument for FUN_037FBDD4, and R1 still holds 0xC1.
                ctx.R0 = 0x00000010u;
                Memory.Write16(ctx.R2 + 2, (ushort)ctx.R1);
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDC04u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDC04u);
                Funcs.FUN_037FBDD4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDC04u)) {
                    return;
                }
AFTER_CALL_0x037FDC04:
LAB_037FDC04:
                Scheduler.Cycles += (long)6;
                // Restores R4, R5, R6 and R14 from the block pushed at entry and releases its 16
                // bytes, so the caller's registers are back in place.
                uint oldSp_037FDC04 = ctx.R13;
                uint addr_037FDC04 = oldSp_037FDC04;
                ctx.R4 = Memory.Read32(addr_037FDC04 + 0);
                ctx.R5 = Memory.Read32(addr_037FDC04 + 4);
                ctx.R6 = Memory.Read32(addr_037FDC04 + 8);
                ctx.R14 = Memory.Read32(addr_037FDC04 + 12);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_037FDC04, 4);
                ctx.R13 = oldSp_037FDC04 + 0x00000010u;
LAB_037FDC08:
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != thisFunc) {
                    // A restored return address of 0x037FDBEC re-enters the store-and-call block
                    // at LAB_037FDBEC instead of being reported as a jump into this method.
                    if ((target & ~1u) == 0x037FDBECu) {
                        goto LAB_037FDBEC;
                    }
                    if (((target & ~1u) >= 0x037FDB92u) && ((target & ~1u) < 0x037FDC0Cu)) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FDB90", 0x037FDC08u, target);
                    }
                    uint resumeAddress = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, resumeAddress, thisFunc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// The set-up runs only while the halfword at the address in the literal word at
            /// 0x037FDC58 is zero. It then sets that halfword to 1, calls FUN_037FD9D0, zeroes the
            /// words at +4 and +8, and calls FUN_037FBE0C with R0 = 0x10.
            /// </summary>
            public static void FUN_037FDC1C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDC1Cu);
                uint thisFunc = ctx.R14 & ~1u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDC3Cu)) {
                    goto AFTER_CALL_0x037FDC3C;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDC50u)) {
                    goto AFTER_CALL_0x037FDC50;
                }
                Scheduler.Cycles += (long)14;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDC1Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDC1Cu);
                }
LAB_037FDC1C:
                uint oldSp_037FDC1C = ctx.R13;
                uint addr_037FDC1C = oldSp_037FDC1C - 0x00000008u;
                Memory.Write32(addr_037FDC1C + 0u, ctx.R4);
                Memory.Write32(addr_037FDC1C + 4u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_037FDC1C, 2);
                ctx.R13 = oldSp_037FDC1C - 0x00000008u;
                // R4 holds the base address and is reused for the stores after FUN_037FD9D0
                // returns.
                ctx.R4 = LibRecomp.ARM7.Loads.Word(0x037FDC58u);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4);
LAB_037FDC20:
                {
                    uint opnd_2pozi4 = ctx.R0;
                    uint opnd_anxg1o = 0x00000000u;
                    uint opnd_2f5icy = opnd_2pozi4 - opnd_anxg1o;
                    ctx.N = ((int)opnd_2f5icy) < 0;ctx.Z = opnd_2f5icy == 0;ctx.C = opnd_2pozi4 >= opnd_anxg1o;ctx.V = (((opnd_2pozi4 ^ opnd_anxg1o) & (opnd_2pozi4 ^ opnd_2f5icy)) & 0x80000000u) != 0;
                }
                // A nonzero halfword means set-up has already run, so the method goes to the
                // epilogue and returns without calling anything.
                if (!(ctx.Z)) {
                    Scheduler.Cycles += (long)4;
                    goto LAB_037FDC50;
                }
                Scheduler.Cycles += (long)6;
                ctx.R0 = 0x00000001u;
                // The flag is set to 1 before FUN_037FD9D0 is called, so any later call of this
                // method finds it nonzero and skips the set-up.
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDC3Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDC3Cu);
                Funcs.FUN_037FD9D0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDC3Cu)) {
                    return;
                }
AFTER_CALL_0x037FDC3C:
LAB_037FDC3C:
                Scheduler.Cycles += (long)10;
                ctx.R1 = 0x00000000u;
                // Clears the words at base+4 and base+8 once FUN_037FD9D0 has returned. R0 = 0x10
                // is FUN_037FBE0C's argument.
                Memory.Write32(ctx.R4 + 4u, ctx.R1);
                ctx.R0 = 0x00000010u;
                Memory.Write32(ctx.R4 + 8u, ctx.R1);
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDC50u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDC50u);
                Funcs.FUN_037FBE0C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDC50u)) {
                    return;
                }
AFTER_CALL_0x037FDC50:
LAB_037FDC50:
                Scheduler.Cycles += (long)6;
                uint oldSp_037FDC50 = ctx.R13;
                uint addr_037FDC50 = oldSp_037FDC50;
                ctx.R4 = Memory.Read32(addr_037FDC50 + 0);
                ctx.R14 = Memory.Read32(addr_037FDC50 + 4);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_037FDC50, 2);
                ctx.R13 = oldSp_037FDC50 + 0x00000008u;
LAB_037FDC54:
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != thisFunc) {
                    // A restored return address of 0x037FDC50 reruns the epilogue from
                    // LAB_037FDC50 instead of raising a jump error.
                    if ((target & ~1u) == 0x037FDC50u) {
                        goto LAB_037FDC50;
                    }
                    if (((target & ~1u) >= 0x037FDC1Eu) && ((target & ~1u) < 0x037FDC58u)) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FDC1C", 0x037FDC54u, target);
                    }
                    uint resumeAddress = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, resumeAddress, thisFunc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Returns in R0 the halfword at the address held in the literal word at 0x037FDC68,
            /// through the same exit path as FUN_037FDB80.
            /// </summary>
            public static void FUN_037FDC5C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDC5Cu);
                uint thisFunc = ctx.R14 & ~1u;
                Scheduler.Cycles += (long)10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDC5Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDC5Cu);
                }
LAB_037FDC5C:
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x037FDC68u);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
LAB_037FDC64:
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != thisFunc) {
                    if (((target & ~1u) >= 0x037FDC5Eu) && ((target & ~1u) < 0x037FDC68u)) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FDC5C", 0x037FDC64u, target);
                    }
                    uint resumeAddress = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, resumeAddress, thisFunc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Clears the words at R0+0 and R0+8 of the structure passed in R0 and leaves R1 = 0.
            /// R0 is returned unchanged.
            /// </summary>
            public static void FUN_037FDC6C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDC6Cu);
                uint thisFunc = ctx.R14 & ~1u;
                Scheduler.Cycles += (long)8;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDC6Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDC6Cu);
                }
LAB_037FDC6C:
                ctx.R1 = 0x00000000u;
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 8u, ctx.R1);
LAB_037FDC78:
                uint target = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != thisFunc) {
                    if (((target & ~1u) >= 0x037FDC6Eu) && ((target & ~1u) < 0x037FDC7Cu)) {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FDC6C", 0x037FDC78u, target);
                    }
                    uint resumeAddress = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, resumeAddress, thisFunc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a node in R0 and a 64-bit value in R2:R1, chooses the node's 64-bit value and
            /// stores it at +12/+16. It then enters FUN_037FDD58 with R3 set to the word at +4 of
            /// the address in the literal word at 0x037FDD98.
            /// </summary>
            public static void FUN_037FDC7C(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDC7Cu);
                uint thisFunc = ctx.R14 & ~1u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDCACu)) {
                    goto AFTER_CALL_0x037FDCAC;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDCDCu)) {
                    goto AFTER_CALL_0x037FDCDC;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDCF8u)) {
                    goto LAB_037FDCF8;
                }
                Scheduler.Cycles += (long)28;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDC7Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDC7Cu);
                }
LAB_037FDC7C:
                uint oldSp_037FDC7C = ctx.R13;
                uint addr_037FDC7C = oldSp_037FDC7C - 0x00000020u;
                Memory.Write32(addr_037FDC7C + 0u, ctx.R4);
                Memory.Write32(addr_037FDC7C + 4u, ctx.R5);
                Memory.Write32(addr_037FDC7C + 8u, ctx.R6);
                Memory.Write32(addr_037FDC7C + 12u, ctx.R7);
                Memory.Write32(addr_037FDC7C + 16u, ctx.R8);
                Memory.Write32(addr_037FDC7C + 20u, ctx.R9);
                Memory.Write32(addr_037FDC7C + 24u, ctx.R10);
                Memory.Write32(addr_037FDC7C + 28u, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_037FDC7C, 8);
                ctx.R13 = oldSp_037FDC7C - 0x00000020u;
                // R9 keeps the node. R8 (low) and R7 (high) start as the caller's R1 and R2, and
                // they are what gets stored when no period applies.
                ctx.R9 = ctx.R0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 32u);
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 28u);
                {
                    // The period is the 64-bit value with its low word at +28 and high word at
                    // +32. The +28 word is tested only when the +32 word is zero, so the period
                    // counts as zero only when both words are.
                    uint opnd_nwbik3 = ctx.R0;
                    uint opnd_insncj = 0x00000000u;
                    uint opnd_me7woi = opnd_nwbik3 - opnd_insncj;
                    ctx.N = ((int)opnd_me7woi) < 0;ctx.Z = opnd_me7woi == 0;ctx.C = opnd_nwbik3 >= opnd_insncj;ctx.V = (((opnd_nwbik3 ^ opnd_insncj) & (opnd_nwbik3 ^ opnd_me7woi)) & 0x80000000u) != 0;
                }
                ctx.R4 = LibRecomp.ARM7.Loads.Word(0x037FDD98u);
                ctx.R8 = ctx.R1;
                ctx.R7 = ctx.R2;
                if (ctx.Z) {
                    {
                        uint opnd_i70jo2 = ctx.R3;
                        uint opnd_zg7tgw = 0x00000000u;
                        uint opnd_jj3h3d = opnd_i70jo2 - opnd_zg7tgw;
                        ctx.N = ((int)opnd_jj3h3d) < 0;ctx.Z = opnd_jj3h3d == 0;ctx.C = opnd_i70jo2 >= opnd_zg7tgw;ctx.V = (((opnd_i70jo2 ^ opnd_zg7tgw) & (opnd_i70jo2 ^ opnd_jj3h3d)) & 0x80000000u) != 0;
                    }
                }
                // R10 = 0 supplies the zero high addend for the carry add after FUN_037FB4E4.
                ctx.R10 = 0x00000000u;
                // With a zero period, the caller's value is stored as it is.
                if (ctx.Z) {
                    Scheduler.Cycles += (long)4;
                    goto LAB_037FDCF8;
                }
                Scheduler.Cycles += (long)2;
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDCACu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDCACu);
                Funcs.FUN_037FDADC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDCACu)) {
                    return;
                }
AFTER_CALL_0x037FDCAC:
LAB_037FDCAC:
                Scheduler.Cycles += (long)14;
                // R8 (low, from +36) and R7 (high, from +40) form the stored base, compared with
                // FUN_037FDADC's R1:R0. The high words are compared first, and the low words only
                // on a tie.
                ctx.R7 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 40u);
                ctx.R8 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 36u);
                {
                    uint opnd_tgoiiq = ctx.R7;
                    uint opnd_dyb8g2 = ctx.R1;
                    uint opnd_657nhl = opnd_tgoiiq - opnd_dyb8g2;
                    ctx.N = ((int)opnd_657nhl) < 0;ctx.Z = opnd_657nhl == 0;ctx.C = opnd_tgoiiq >= opnd_dyb8g2;ctx.V = (((opnd_tgoiiq ^ opnd_dyb8g2) & (opnd_tgoiiq ^ opnd_657nhl)) & 0x80000000u) != 0;
                }
                if (ctx.Z) {
                    {
                        uint opnd_fh1kb6 = ctx.R8;
                        uint opnd_4kcw3z = ctx.R0;
                        uint opnd_h0h2v8 = opnd_fh1kb6 - opnd_4kcw3z;
                        ctx.N = ((int)opnd_h0h2v8) < 0;ctx.Z = opnd_h0h2v8 == 0;ctx.C = opnd_fh1kb6 >= opnd_4kcw3z;ctx.V = (((opnd_fh1kb6 ^ opnd_4kcw3z) & (opnd_fh1kb6 ^ opnd_h0h2v8)) & 0x80000000u) != 0;
                    }
                }
                // C set means base >= result as unsigned 64-bit values, so the base is stored
                // unchanged. Otherwise it is advanced below.
                if (ctx.C) {
                    Scheduler.Cycles += (long)4;
                    goto LAB_037FDCF8;
                }
                Scheduler.Cycles += (long)18;
                ctx.R6 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 28u);
                ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 32u);
                {
                    // R1:R0 becomes the result minus the base, and R3:R2 the period; these are the
                    // 64-bit arguments for FUN_037FB4E4.
                    uint opnd_9rlj14 = ctx.R0;
                    uint opnd_kdq7l6 = ctx.R8;
                    uint opnd_en9l2s = opnd_9rlj14 - opnd_kdq7l6;
                    ctx.N = ((int)opnd_en9l2s) < 0;ctx.Z = opnd_en9l2s == 0;ctx.C = opnd_9rlj14 >= opnd_kdq7l6;ctx.V = (((opnd_9rlj14 ^ opnd_kdq7l6) & (opnd_9rlj14 ^ opnd_en9l2s)) & 0x80000000u) != 0;
                    ctx.R0 = opnd_en9l2s;
                }
                ctx.R2 = ctx.R6;
                ctx.R3 = ctx.R5;
                ctx.R1 = ctx.R1 - ctx.R7 - ((!(ctx.C)) ? 1u : 0u);
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDCDCu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDCDCu);
                Funcs.FUN_037FB4E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDCDCu)) {
                    return;
                }
AFTER_CALL_0x037FDCDC:
LAB_037FDCDC:
                Scheduler.Cycles += (long)14;
                // Adds 1 to FUN_037FB4E4's 64-bit result R1:R0, giving a multiplier n+1 with its
                // low word in R2 and high word in R0.
                uint opnd_rznc9 = ctx.R0;
                uint opnd_l90wh = 0x00000001u;
                uint opnd_0opqk = opnd_rznc9 + opnd_l90wh;
                ctx.C = opnd_0opqk < opnd_rznc9;
                ctx.R2 = opnd_0opqk;
                ctx.R0 = ctx.R1 + ctx.R10 + ((ctx.C != false) ? 1u : 0u);
                // The UMULL and the two MLAs form the low 64 bits of period × (n+1). R6×R2 gives
                // the full low product, and R6×R0 and R5×R2 are added into the high word. The
                // high×high term lies beyond 64 bits.
                uint multOp1_93nxz = ctx.R2;
                Scheduler.Cycles += 2 + LibRecomp.ARM7.CPUTiming.UnsignedMultiply(multOp1_93nxz);
                uint opnd_u8f9x = ctx.R6;
                uint opnd_ujjy6u = ctx.R2;
                ulong full_rrls4_U64 = (ulong)opnd_u8f9x * (ulong)opnd_ujjy6u;
                ctx.R3 = (uint)full_rrls4_U64;
                ctx.R1 = (uint)(full_rrls4_U64 >> 32);
                uint multOp1_bfzpy = ctx.R0;
                Scheduler.Cycles += 2 + LibRecomp.ARM7.CPUTiming.Multiply(multOp1_bfzpy);
                uint opnd_i995u = ctx.R6;
                uint opnd_yy9btr = ctx.R0;
                uint opnd_nt5qgf = opnd_i995u * opnd_yy9btr + ctx.R1;
                ctx.R1 = opnd_nt5qgf;
                uint multOp1_6icmn = ctx.R2;
                Scheduler.Cycles += 2 + LibRecomp.ARM7.CPUTiming.Multiply(multOp1_6icmn);
                uint opnd_es1huc = ctx.R5;
                uint opnd_d93n2i = ctx.R2;
                uint opnd_mvcyyy = opnd_es1huc * opnd_d93n2i + ctx.R1;
                ctx.R1 = opnd_mvcyyy;
                // Adds the product to the base, so the stored value is base + period × (n+1).
                // Example: base 100, period 30 and a result of 3 from FUN_037FB4E4 give 100 + 30 ×
                // 4 = 220.
                uint opnd_mbrs3z = ctx.R8;
                uint opnd_4d5b9k = ctx.R3;
                uint opnd_mggk5s = opnd_mbrs3z + opnd_4d5b9k;
                ctx.N = ((int)opnd_mggk5s) < 0;ctx.Z = opnd_mggk5s == 0;ctx.C = opnd_mggk5s < opnd_mbrs3z;ctx.V = (((opnd_mbrs3z ^ opnd_mggk5s) & (opnd_4d5b9k ^ opnd_mggk5s)) & 0x80000000u) != 0;
                ctx.R8 = opnd_mggk5s;
                ctx.R7 = ctx.R7 + ctx.R1 + ((ctx.C != false) ? 1u : 0u);
LAB_037FDCF8:
                Scheduler.Cycles += (long)10;
                // Stores the chosen value with its low word at +12 and high word at +16; these are
                // the words static_1_037FDD08 compares.
                Memory.Write32(ctx.R9 + 12u, ctx.R8);
                Memory.Write32(ctx.R9 + 16u, ctx.R7);
                // R3 takes the word at R4+4, the same word static_1_037FDD08 sets when a node is
                // linked first. FUN_037FDD58 is entered with R3, R4, R7, R8 and R9 live.
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 4u);
                Scheduler.Cycles += (long)4;
                // R14 is saved before the tail jump, so TailJump can decide where control goes
                // once FUN_037FDD58 returns.
                uint tailJumpResume_9mruxu = ctx.R14;
                Funcs.FUN_037FDD58(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, tailJumpResume_9mruxu, thisFunc);
                return;
            }

            /// <summary>
            /// Compares the node in R9 (value R7:R8) with the entry in R3. It links R9 in just
            /// before that entry if R9's value is smaller, and otherwise steps to the entry at
            /// R3+24. R4, R7, R8 and R9 are used without being set here, in the same roles they
            /// have in FUN_037FDC7C.
            /// </summary>
            public static void static_1_037FDD08(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FDD08u);
                uint thisFunc = ctx.R14 & ~1u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDD50u)) {
                    goto AFTER_CALL_0x037FDD50;
                }
                if (LibRecomp.ARM7.Recomp.HasPendingResume && LibRecomp.ARM7.Recomp.TakePendingResume(0x037FDD54u)) {
                    goto LAB_037FDD54;
                }
                Scheduler.Cycles += (long)18;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FDD08u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FDD08u);
                }
LAB_037FDD08:
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R3 + 12u);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R3 + 16u);
                {
                    uint opnd_z41qn = ctx.R8;
                    uint opnd_xgi3j = ctx.R1;
                    uint opnd_mk8n9 = opnd_z41qn - opnd_xgi3j;
                    ctx.C = opnd_z41qn >= opnd_xgi3j;
                    ctx.R2 = opnd_mk8n9;
                    ctx.R1 = ctx.R7 - ctx.R0 - ((!(ctx.C)) ? 1u : 0u);
                }
                {
                    // Signed test of that difference. The low-word SUBS always leaves C set, so
                    // the SBCS gives N != V exactly when the difference is negative.
                    uint opnd_e3shi6 = ctx.R2;
                    uint opnd_9tf3zu = 0x00000000u;
                    uint opnd_fvyq1f = opnd_e3shi6 - opnd_9tf3zu;
                    ctx.C = opnd_e3shi6 >= opnd_9tf3zu;
                    ctx.R0 = opnd_fvyq1f;
                }
                {
                    uint opnd_1ro4c = ctx.R1;
                    uint opnd_uojtg8 = 0x00000000u;
                    uint opnd_bc5gvg = (uint)((!(ctx.C)) ? 1 : 0);
                    uint opnd_pfhgp = opnd_1ro4c - opnd_uojtg8 - opnd_bc5gvg;
                    ctx.N = ((int)opnd_pfhgp) < 0;ctx.Z = opnd_pfhgp == 0;ctx.C = opnd_1ro4c >= (ulong)opnd_uojtg8 + opnd_bc5gvg;ctx.V = (((opnd_1ro4c ^ opnd_uojtg8) & (opnd_1ro4c ^ opnd_pfhgp)) & 0x80000000u) != 0;
                    ctx.R0 = opnd_pfhgp;
                }
                // A difference of zero or more moves on past this entry. An entry whose value
                // equals the new one therefore stays ahead of the new node.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)4;
                    goto LAB_037FDD54;
                }
                Scheduler.Cycles += (long)20;
                // Links R9 in front of R3: R9's +20 link takes R3's old +20 link, R3's +20 link
                // becomes R9, and R9's +24 link becomes R3. Example: if entry A came before R3,
                // A's +24 link is pointed at R9 next, giving A, R9, R3.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R3 + 20u);
                Memory.Write32(ctx.R9 + 20u, ctx.R0);
                Memory.Write32(ctx.R3 + 20u, ctx.R9);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R9 + 20u);
                Memory.Write32(ctx.R9 + 24u, ctx.R3);
                {
                    uint opnd_o5bu4 = ctx.R0;
                    uint opnd_r4h9x = 0x00000000u;
                    uint opnd_ft6rw = opnd_o5bu4 - opnd_r4h9x;
                    ctx.N = ((int)opnd_ft6rw) < 0;ctx.Z = opnd_ft6rw == 0;ctx.C = opnd_o5bu4 >= opnd_r4h9x;ctx.V = (((opnd_o5bu4 ^ opnd_r4h9x) & (opnd_o5bu4 ^ opnd_ft6rw)) & 0x80000000u) != 0;
                }
                // A nonzero old +20 link means an entry comes before R3. That entry's +24 link is
                // moved to R9 and the head at R4+4 is left as it is.
                if (!(ctx.Z)) {
                    Memory.Write32(ctx.R0 + 24u, ctx.R9);
                }
                if (!(ctx.Z)) {
                    Scheduler.Cycles += (long)4;
                    uint tailJumpResume_jjqeir = ctx.R14;
                    Funcs.static_1_037FDD90(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tailJumpResume_jjqeir, thisFunc);
                    return;
                }
                // With no earlier entry, R9 becomes the head. It is stored at R4+4 and passed in
                // R0 to FUN_037FDB90, which works out the count from its value.
                Scheduler.Cycles += (long)6;
                ctx.R0 = ctx.R9;
                Memory.Write32(ctx.R4 + 4u, ctx.R9);
                Scheduler.Cycles += (long)4;
                ctx.R14 = 0x037FDD50u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FDD50u);
                Funcs.FUN_037FDB90(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FDD50u)) {
                    return;
                }
AFTER_CALL_0x037FDD50:
LAB_037FDD50:
                Scheduler.Cycles += (long)2;
                Scheduler.Cycles += (long)4;
                uint tailJumpResume_o8677b = ctx.R14;
                Funcs.static_1_037FDD90(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, tailJumpResume_o8677b, thisFunc);
                return;
// Advances R3 to the entry at +24 and continues in FUN_037FDD58 as a plain call. The method ends
// when that call returns.
LAB_037FDD54:
                Scheduler.Cycles += (long)4;
                ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R3 + 24u);
                Funcs.FUN_037FDD58(ctx);
            }
        }
    }
}
