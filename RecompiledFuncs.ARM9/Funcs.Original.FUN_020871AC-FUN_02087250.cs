/*
 * Emulates three Thumb routines against a shared RecompContext and charges Scheduler.Cycles for
 * each fetch, load, store and branch. FUN_02087204 and FUN_02087250 each write a byte, a byte and
 * a halfword at 35282200 + 28..30. Each then has FUN_02044A64 fill an 84-byte stack buffer and
 * passes its own incoming R1 and that buffer to FUN_020871AC. FUN_020871AC chooses, from R0 and
 * the word at 35282072 + 112, whether and how to call FUN_020934E4. It passes 35282228, the
 * address the callers just wrote as 35282200 + 28. Every routine saves registers on the emulated
 * stack at ctx.R13, brackets each call with PushActiveCall and PopActiveCall, and can be
 * re-entered at a label after an unwind through the TakePendingResume checks at its top.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
#pragma warning disable CS0102
#pragma warning disable CS0219
#pragma warning disable CS0164
#pragma warning disable CS0162
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_020934E4 at most once, then pops the saved R3 and return address. The caller's
        /// R1 is copied to R2 before R1 is reused, so FUN_020934E4 receives it in R2. R3 is
        /// overwritten by the pop.
        /// </summary>
        public static void FUN_020871AC(RecompContext ctx) {
            Recomp.NoteEntry(34107820);
            uint uVar1;
            uint uVar3;
            uint uVar5;
            uint uVar6;
            uint in_r14;
            uint uVar14;
            // Entry return address with its Thumb bit cleared. Each pop below compares against it
            // to tell a normal return from a jump to some other address.
            uVar5 = ctx.R14 & 0xfffffffe;
            // Each address checked here names a label below, so after an unwind the body continues
            // from that label and skips the prologue and the earlier calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34107854)) goto LAB_020871b6;
                if (Recomp.TakePendingResume(34107870)) goto LAB_020871ce;
                if (Recomp.TakePendingResume(34107872)) goto LAB_020871d0;
                if (Recomp.TakePendingResume(34107884)) goto LAB_020871de;
                if (Recomp.TakePendingResume(34107886)) goto LAB_020871e0;
                if (Recomp.TakePendingResume(34107892)) goto LAB_02087204;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34107808u, 4, true);
            Recomp.NoteBlock(ctx, 34107820);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34107820);
            uVar1 = ctx.R13;
            uint uVar2 = uVar1 - 8;
            Memory.Write32(uVar2, ctx.R3);
            Memory.Write32(uVar2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar2, 2, true);
            ctx.R13 = uVar1 - 8;
            ctx.R2 = ctx.R1;
            // Compares R0 with 1. The branch is the signed greater-than test (Z clear and N equal
            // to V), so R0 = 2 goes to LAB_020871e0, while 0, 1 or any negative R0 falls through.
            uint uVar4 = ctx.R0;
            uint uVar20 = 1;
            uint uVar22 = uVar4 - uVar20;
            ctx.N = ((int)(uVar22) < 0);
            ctx.Z = (uVar22 == 0);
            ctx.C = (uVar4 >= uVar20);
            ctx.V = ((int)((uVar4 ^ uVar20) & (uVar4 ^ uVar22)) < 0);
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34107886u, true);
                goto LAB_020871e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34107808u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107896);
            // R1 becomes the word at 35282072 + 112 = 35282184. The unsigned higher-than test
            // sends anything above 4, including values negative as signed, straight to the pop, so
            // only 0 through 4 reach the table lookup.
            ctx.R1 = 35282072u;
            ctx.R1 = Loads.Word((ctx.R1 + 112));
            uVar4 = ctx.R1;
            uint uVar19 = 4;
            uint uVar21 = uVar4 - uVar19;
            ctx.N = ((int)(uVar21) < 0);
            ctx.Z = (uVar21 == 0);
            ctx.C = (uVar4 >= uVar19);
            ctx.V = ((int)((uVar4 ^ uVar19) & (uVar4 ^ uVar21)) < 0);
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34107892u, true);
                goto LAB_02087204;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34107808u, 2, true) + CPUTiming.FetchCycles(34107840u, 4, true);
            // Reads the byte at 34107842 + 6 + R1 = 34107848 + R1 and adds it to 34107850 to form
            // a branch target. A byte of 4, for example, gives 34107854 and lands on LAB_020871b6.
            // A target matching none of the three cases throws SwitchError.
            uVar6 = ((ctx.R1 + 0u)) & 0xffffffff;
            uint uVar23 = 0u;
            uint uVar24 = (uVar6 + uVar23);
            ctx.V = ((int)((uVar6 ^ uVar24) & (uVar23 ^ uVar24)) < 0);
            ctx.R3 = uVar24;
            ctx.R3 = ctx.R3 + 34107842;
            ctx.R3 = Memory.Read8((ctx.R3 + 6));
            // The byte (0..255) is shifted left and back right by 16. Bit 15 is clear for any
            // byte, so the value is unchanged, N ends clear and C ends clear.
            ctx.R3 = ctx.R3 << 16;
            uint uVar9 = ((uint)(((int)ctx.R3) >> 16));
            ctx.N = ((int)(uVar9) < 0);
            ctx.Z = (uVar9 == 0);
            ctx.C = ((ctx.R3 & 0x00008000u) != 0);
            ctx.R3 = uVar9;
            uint slot_switch_1 = (34107850u + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(slot_switch_1, true);
            switch (slot_switch_1 & ~1u) {
                case 34107854:
                    goto LAB_020871b6;
                case 34107872:
                    goto LAB_020871d0;
                case 34107892:
                    goto LAB_02087204;
            }
            throw Recomp.SwitchError("FUN_020871AC", 34107846u, slot_switch_1);
            // Reached from the table with R0 at or below 1. Only R0 == 0 makes the call; any other
            // R0 branches to the pop.
            LAB_020871b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34107840u, 2, true);
            uVar6 = ((ctx.R0 + 0u)) & 0xffffffff;
            uint uVar25 = 0u;
            uint uVar26 = (uVar6 - uVar25);
            ctx.N = ((int)(uVar26) < 0);
            ctx.Z = (uVar26 == 0);
            ctx.C = (uVar6 >= uVar25);
            ctx.V = ((int)((uVar6 ^ uVar25) & (uVar6 ^ uVar26)) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34107892u, true);
                goto LAB_02087204;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34107840u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107900);
            // R0 becomes the word at 34633008 + R1 * 4, where R1 is the 0..4 value read from
            // 35282184. With R1 = 3 the word at 34633020 is read. The shift by 2 sets C from bit
            // 30, the last bit shifted out.
            ctx.R0 = 34633008u;
            uVar3 = ctx.R1 << 2;
            ctx.N = ((int)(uVar3) < 0);
            ctx.Z = (uVar3 == 0);
            ctx.C = ((ctx.R1 & 0x40000000u) != 0);
            ctx.R1 = uVar3;
            ctx.R0 = Loads.Word((ctx.R0 + ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107904);
            // R14 is the return point with bit 0 set, so the callee returns into Thumb state at
            // LAB_020871ce.
            ctx.R1 = 35282228u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34157796u, true);
            ctx.R14 = 34107871u;
            Recomp.PushActiveCall(34107870u);
            Funcs.FUN_020934E4(ctx);
            Recomp.PopActiveCall();
            // If FUN_020934E4 started an unwind that cannot resume here, this routine returns at
            // once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34107870u))
                return;
            LAB_020871ce:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34107840u, 1, true);
            // Pops R3 and the return address. An address that is not the entry return address is
            // first matched against the labels here. If it falls in 34107822..34107907 (ending
            // where FUN_02087204 records its entry) without matching, it throws JumpError.
            // Otherwise it goes to IndirectJump and then TailJump.
            uVar1 = ctx.R13;
            uint uVar11 = uVar1;
            ctx.R3 = Memory.Read32(uVar11);
            uint uVar12 = Memory.Read32(uVar11 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar11, 2, false);
            ctx.R13 = uVar1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar12, ((uVar12 & 1u) != 0u));
            if ((uVar12 & ~1u) != uVar5) {
                switch (uVar12 & ~1u) {
                    case 34107854:
                        goto LAB_020871b6;
                    case 34107872:
                        goto LAB_020871d0;
                    case 34107886:
                        goto LAB_020871e0;
                    case 34107892:
                        goto LAB_02087204;
                }
                if ((uVar12 & ~1u) - 34107822u < 0x56u) throw Recomp.JumpError("FUN_020871AC", 34107870u, uVar12);
                in_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar12);
                Recomp.TailJump(ctx, in_r14, uVar5);
            }
            // Copies bit 0 of the return address into CPSR bit 5, which the 0xffffffdf mask first
            // clears.
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((((uint)uVar12) & 0x1u) << 5)), 0xff);
            return;
            // Same call as LAB_020871b6 but without the R0 == 0 test. Only the table reaches it,
            // with R0 again set to the word at 34633008 + R1 * 4.
            LAB_020871d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34107872u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107900);
            ctx.R0 = 34633008u;
            uint uVar10 = ctx.R1 << 2;
            ctx.N = ((int)(uVar10) < 0);
            ctx.Z = (uVar10 == 0);
            ctx.C = ((ctx.R1 & 0x40000000u) != 0);
            ctx.R1 = uVar10;
            ctx.R0 = Loads.Word((ctx.R0 + ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107904);
            ctx.R1 = 35282228u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34157796u, true);
            ctx.R14 = 34107885u;
            Recomp.PushActiveCall(34107884u);
            Funcs.FUN_020934E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34107884u))
                return;
            // Same pop and return as LAB_020871ce, reached after the LAB_020871d0 call or by
            // resuming at 34107884.
            LAB_020871de:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34107872u, 1, true);
            uVar1 = ctx.R13;
            uint uVar16 = uVar1;
            ctx.R3 = Memory.Read32(uVar16);
            uint uVar17 = Memory.Read32(uVar16 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar16, 2, false);
            ctx.R13 = uVar1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar17, ((uVar17 & 1u) != 0u));
            if ((uVar17 & ~1u) != uVar5) {
                switch (uVar17 & ~1u) {
                    case 34107854:
                        goto LAB_020871b6;
                    case 34107872:
                        goto LAB_020871d0;
                    case 34107886:
                        goto LAB_020871e0;
                    case 34107892:
                        goto LAB_02087204;
                }
                if ((uVar17 & ~1u) - 34107822u < 0x56u) throw Recomp.JumpError("FUN_020871AC", 34107884u, uVar17);
                in_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar17);
                Recomp.TailJump(ctx, in_r14, uVar5);
            }
            // CPSR bit 5 is the Thumb state bit, so bit 0 of the popped address picks the state
            // execution returns in.
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((((uint)uVar17) & 0x1u) << 5)), 0xff);
            return;
            // Entered when R0 is above 1 (signed). R0 goes to FUN_020934E4 unchanged, with R1 =
            // 35282228 and the caller's R1 still in R2.
            LAB_020871e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34107872u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107904);
            ctx.R1 = 35282228u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34157796u, true);
            ctx.R14 = 34107893u;
            Recomp.PushActiveCall(34107892u);
            Funcs.FUN_020934E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34107892u))
                return;
            // This label is itself the pop, so the loop repeats while the popped address is
            // 34107892, taking another 8 bytes of stack each time. Addresses of the other three
            // labels jump there instead.
            LAB_02087204:
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34107872u, 1, true);
                uVar1 = ctx.R13;
                uint uVar13 = uVar1;
                ctx.R3 = Memory.Read32(uVar13);
                uVar14 = Memory.Read32(uVar13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar13, 2, false);
                ctx.R13 = uVar1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(uVar14, ((uVar14 & 1u) != 0u));
                if ((uVar14 & ~1u) == uVar5)
                    break;
                switch (uVar14 & ~1u) {
                    case 34107854:
                        goto LAB_020871b6;
                    case 34107872:
                        goto LAB_020871d0;
                    case 34107886:
                        goto LAB_020871e0;
                }
            } while ((uVar14 & ~1u) == 34107892);
            // Reached only with an address outside the four labels that differs from the entry
            // return address. One inside 34107822..34107907 throws.
            if ((uVar14 & ~1u) != uVar5) {
                if ((uVar14 & ~1u) - 34107822u < 0x56u) throw Recomp.JumpError("FUN_020871AC", 34107892u, uVar14);
                uint uVar15 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar14);
                Recomp.TailJump(ctx, uVar15, uVar5);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((((uint)uVar14) & 0x1u) << 5)), 0xff);
            return;
        }
        /// <summary>
        /// Stores a byte, a byte and a halfword at 35282228..35282231 and has FUN_02044A64 fill an
        /// 84-byte stack buffer. It then calls FUN_020871AC with its own incoming R1 in R0 and the
        /// buffer in R1. R4 and R5 hold that R1 and the buffer across the calls and are restored
        /// before return.
        /// </summary>
        public static void FUN_02087204(RecompContext ctx) {
            Recomp.NoteEntry(34107908);
            uint uVar1;
            uint uVar10;
            uint in_r14;
            uVar10 = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34107952)) goto LAB_0208723c;
                if (Recomp.TakePendingResume(34107960)) goto LAB_02087248;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34107904u, 14, true) + CPUTiming.FetchCycles(34107936u, 8, true);
            Recomp.NoteBlock(ctx, 34107908);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34107908);
            // Pushes R4, R5 and R14 (12 bytes), then reserves 84 more. The epilogue undoes both in
            // reverse, so the pops read the right words only if the two calls leave R13 as they
            // found it.
            uVar1 = ctx.R13;
            uint uVar6 = uVar1 - 12;
            Memory.Write32(uVar6, ctx.R4);
            Memory.Write32(uVar6 + 4, ctx.R5);
            Memory.Write32(uVar6 + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar6, 3, true);
            ctx.R13 = uVar1 - 12;
            ctx.R13 = ctx.R13 - 84;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107964);
            ctx.R3 = 35282200u;
            ctx.R4 = ctx.R1;
            // R0 is stored as a byte at 35282228 and also indexes 176-byte rows: with R0 = 2, the
            // byte at 35282677 + 352 = 35283029 is copied to 35282229. The product wraps at 32
            // bits, and the full R0 indexes the rows although only its low byte is stored.
            ctx.R1 = 176u;
            Memory.Write8((ctx.R3 + 28), ((byte)ctx.R0));
            uVar1 = ctx.R0 * ctx.R1;
            ctx.R1 = uVar1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107968);
            ctx.R0 = 35282677u;
            // R1 becomes the halfword at 34496532 + R2 * 2, so the incoming R2 selects a 16-bit
            // entry. The low half of the word at 35282072 + 48 goes to 35282230.
            ctx.R2 = ctx.R2 << 1;
            ctx.R0 = Memory.Read8((ctx.R0 + ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107972);
            ctx.R1 = 34496532u;
            ctx.R5 = ctx.R13;
            Memory.Write8((ctx.R3 + 29), ((byte)ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107976);
            ctx.R0 = 35282072u;
            ctx.R1 = Loads.Halfword((ctx.R1 + ctx.R2));
            ctx.R0 = Loads.Word((ctx.R0 + 48));
            // Adding zero copies the stack pointer into R2 and clears C and V. From here R2 and R5
            // both point at the 84-byte buffer.
            uint uVar9 = ((ctx.R5 + 0u)) & 0xffffffff;
            uint uVar17 = 0u;
            ctx.C = (((uVar9 + uVar17)) < uVar9);
            ctx.V = ((int)((uVar9 ^ (uVar9 + uVar17)) & (uVar17 ^ (uVar9 + uVar17))) < 0);
            ctx.R2 = (uVar9 + uVar17);
            Memory.Write16((ctx.R3 + 30), ((ushort)ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34107980);
            // FUN_02044A64 gets R0 = 34633112, R1 = the halfword just loaded, R2 = the buffer and
            // R3 = 42. Setting R3 also sets N and Z from 42, so both are clear.
            ctx.R0 = 34633112u;
            uint uVar13 = 42u;
            ctx.N = ((int)(uVar13) < 0);
            ctx.Z = (uVar13 == 0);
            ctx.R3 = uVar13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33835620u, true);
            ctx.R14 = 34107953u;
            Recomp.PushActiveCall(34107952u);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34107952u))
                return;
            // R0 gets the saved incoming R1 and R1 gets the buffer. FUN_020871AC moves the buffer
            // pointer into R2 before it calls FUN_020934E4.
            LAB_0208723c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34107936u, 4, true);
            ctx.R0 = ctx.R4;
            uVar9 = ((ctx.R5 + 0u)) & 0xffffffff;
            uint uVar19 = 0u;
            uint uVar20 = (uVar9 + uVar19);
            ctx.N = ((int)(uVar20) < 0);
            ctx.Z = (uVar20 == 0);
            ctx.C = (uVar20 < uVar9);
            ctx.V = ((int)((uVar9 ^ uVar20) & (uVar19 ^ uVar20)) < 0);
            ctx.R1 = uVar20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107820u, true);
            ctx.R14 = 34107961u;
            Recomp.PushActiveCall(34107960u);
            Funcs.FUN_020871AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34107960u))
                return;
            LAB_02087248:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34107936u, 2, true);
            // Frees the 84-byte buffer, then pops R4, R5 and the return address. A return address
            // in 34107910..34107983 that is not the entry return address throws JumpError.
            ctx.R13 = ctx.R13 + 84;
            uint uVar14 = ctx.R13;
            uint uVar15 = uVar14;
            ctx.R4 = Memory.Read32(uVar15);
            ctx.R5 = Memory.Read32(uVar15 + 4);
            uint uVar16 = Memory.Read32(uVar15 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar15, 3, false);
            ctx.R13 = uVar14 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar16, ((uVar16 & 1u) != 0u));
            if ((uVar16 & ~1u) != uVar10) {
                if ((uVar16 & ~1u) - 34107910u < 0x4au) throw Recomp.JumpError("FUN_02087204", 34107962u, uVar16);
                in_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar16);
                Recomp.TailJump(ctx, in_r14, uVar10);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((((uint)uVar16) & 0x1u) << 5)), 0xff);
        }
        /// <summary>
        /// Same sequence as FUN_02087204, except that the halfword stored at 35282230 is the
        /// caller's R3 rather than the word at 35282072 + 48. R5 holds the base 35282200 until
        /// those stores are done.
        /// </summary>
        public static void FUN_02087250(RecompContext ctx) {
            Recomp.NoteEntry(34107984);
            uint uVar1;
            uint uVar11;
            uint in_r14;
            uVar11 = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34108024)) goto LAB_0208728c;
                if (Recomp.TakePendingResume(34108032)) goto LAB_02087298;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34107968u, 8, true) + CPUTiming.FetchCycles(34108000u, 12, true);
            Recomp.NoteBlock(ctx, 34107984);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34107984);
            uVar1 = ctx.R13;
            uint uVar7 = uVar1 - 12;
            Memory.Write32(uVar7, ctx.R4);
            Memory.Write32(uVar7 + 4, ctx.R5);
            Memory.Write32(uVar7 + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar7, 3, true);
            ctx.R13 = uVar1 - 12;
            ctx.R13 = ctx.R13 - 84;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108036);
            ctx.R5 = 35282200u;
            ctx.R4 = ctx.R1;
            ctx.R1 = 176u;
            Memory.Write8((ctx.R5 + 28), ((byte)ctx.R0));
            uVar1 = ctx.R0 * ctx.R1;
            ctx.R1 = uVar1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108040);
            ctx.R0 = 35282677u;
            ctx.R2 = ctx.R2 << 1;
            ctx.R0 = Memory.Read8((ctx.R0 + ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108044);
            ctx.R1 = 34496532u;
            Memory.Write8((ctx.R5 + 29), ((byte)ctx.R0));
            // Stores the low half of the incoming R3. R3 is replaced by 42 only further down, so
            // this store has to come before that assignment.
            Memory.Write16((ctx.R5 + 30), ((ushort)ctx.R3));
            ctx.R1 = Loads.Halfword((ctx.R1 + ctx.R2));
            // R5 switches from the record base to the stack pointer only after its last use as a
            // base.
            ctx.R5 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34108048);
            ctx.R0 = 34633112u;
            uint uVar9 = ((ctx.R5 + 0u)) & 0xffffffff;
            uint uVar17 = 0u;
            ctx.C = (((uVar9 + uVar17)) < uVar9);
            ctx.V = ((int)((uVar9 ^ (uVar9 + uVar17)) & (uVar17 ^ (uVar9 + uVar17))) < 0);
            ctx.R2 = (uVar9 + uVar17);
            uint uVar20 = 42u;
            ctx.N = ((int)(uVar20) < 0);
            ctx.Z = (uVar20 == 0);
            ctx.R3 = uVar20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33835620u, true);
            ctx.R14 = 34108025u;
            Recomp.PushActiveCall(34108024u);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34108024u))
                return;
            LAB_0208728c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34108000u, 4, true);
            ctx.R0 = ctx.R4;
            uVar9 = ((ctx.R5 + 0u)) & 0xffffffff;
            uint uVar19 = 0u;
            uint uVar21 = (uVar9 + uVar19);
            ctx.N = ((int)(uVar21) < 0);
            ctx.Z = (uVar21 == 0);
            ctx.C = (uVar21 < uVar9);
            ctx.V = ((int)((uVar9 ^ uVar21) & (uVar19 ^ uVar21)) < 0);
            ctx.R1 = uVar21;
            Scheduler.Cycles += CPUTiming.JumpCycles(34107820u, true);
            ctx.R14 = 34108033u;
            Recomp.PushActiveCall(34108032u);
            Funcs.FUN_020871AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34108032u))
                return;
            LAB_02087298:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34108032u, 2, true);
            ctx.R13 = ctx.R13 + 84;
            uint uVar14 = ctx.R13;
            uint uVar15 = uVar14;
            ctx.R4 = Memory.Read32(uVar15);
            ctx.R5 = Memory.Read32(uVar15 + 4);
            uint uVar16 = Memory.Read32(uVar15 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar15, 3, false);
            ctx.R13 = uVar14 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar16, ((uVar16 & 1u) != 0u));
            if ((uVar16 & ~1u) != uVar11) {
                // The JumpError range here is 34107986..34108051, which ends just past this
                // routine's last literal read at 34108048.
                if ((uVar16 & ~1u) - 34107986u < 0x42u) throw Recomp.JumpError("FUN_02087250", 34108034u, uVar16);
                in_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, uVar16);
                Recomp.TailJump(ctx, in_r14, uVar11);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xffffffdfu) | ((((uint)uVar16) & 0x1u) << 5)), 0xff);
        }
    }
}
#pragma warning restore CS0219
#pragma warning restore CS0164
#pragma warning restore CS0162
#pragma warning restore CS0102
