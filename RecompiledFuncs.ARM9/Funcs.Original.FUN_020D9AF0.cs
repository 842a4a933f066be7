/*
 * Runs one emulated ARM9 Thumb routine against the register and flag state in RecompContext,
 * charging instruction timing to Scheduler.Cycles as it goes. It saves R3, R4, R5 and the return
 * address on the emulated stack and keeps the incoming R0 in R5. It passes halfwords kept at
 * 0x0227E188 through a chain of helper calls, and the low byte of the last helper's result picks
 * one of four handlers or an early exit. Each handler asks FUN_02057980 for a block and stores the
 * block pointer, or 0, at 0x0227E188 + 4. Every helper call is bracketed by Recomp.PushActiveCall
 * and Recomp.PopActiveCall, and matching resume labels let Recomp re-enter the routine part way
 * through.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and leaves its results in emulated memory at 0x0227E188
        /// (halfword) and 0x0227E18C (word). R3, R4 and R5 are restored from the stack frame before
        /// return, while R0, N, Z, C and V keep whatever the chosen path left in them.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_020D9AF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D9AF0); // FUN_020D9AF0
            // The caller's return address with the Thumb bit cleared. It is read before the resume
            // check, so on a resumed entry it comes from whatever R14 holds at that moment. Every
            // exit compares the popped return address against it to decide between a plain return
            // and a dispatched jump.
            uint entryThumb = (uint)ctx.R14 & ~1u;
            // When Recomp has a resume pending, the first address it accepts sends control
            // straight to the matching label. This skips the prologue, so ctx.R13 must already
            // point at the 16-byte frame pushed on the first entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D9AF8)) goto resume_20D9AF8;
                if (Recomp.TakePendingResume(0x020D9B02)) goto resume_20D9B02;
                if (Recomp.TakePendingResume(0x020D9B0C)) goto label_20D9B0C;
                if (Recomp.TakePendingResume(0x020D9B12)) goto resume_20D9B12;
                if (Recomp.TakePendingResume(0x020D9B16)) goto resume_20D9B16;
                if (Recomp.TakePendingResume(0x020D9B2E)) goto label_20D9B2E;
                if (Recomp.TakePendingResume(0x020D9B34)) goto resume_20D9B34;
                if (Recomp.TakePendingResume(0x020D9B3C)) goto resume_20D9B3C;
                if (Recomp.TakePendingResume(0x020D9B40)) goto label_20D9B40;
                if (Recomp.TakePendingResume(0x020D9B44)) goto label_20D9B44;
                if (Recomp.TakePendingResume(0x020D9B4A)) goto resume_20D9B4A;
                if (Recomp.TakePendingResume(0x020D9B52)) goto resume_20D9B52;
                if (Recomp.TakePendingResume(0x020D9B56)) goto label_20D9B56;
                if (Recomp.TakePendingResume(0x020D9B5A)) goto label_20D9B5A;
                if (Recomp.TakePendingResume(0x020D9B60)) goto resume_20D9B60;
                if (Recomp.TakePendingResume(0x020D9B68)) goto resume_20D9B68;
                if (Recomp.TakePendingResume(0x020D9B6C)) goto label_20D9B6C;
                if (Recomp.TakePendingResume(0x020D9B70)) goto label_20D9B70;
                if (Recomp.TakePendingResume(0x020D9B76)) goto resume_20D9B76;
                if (Recomp.TakePendingResume(0x020D9B7E)) goto resume_20D9B7E;
                if (Recomp.TakePendingResume(0x020D9B82)) goto label_20D9B82;
                if (Recomp.TakePendingResume(0x020D9B84)) goto label_20D9B84;
            }
            // Charges the fetch cost of the first block, then lets Recomp.HandleEvents run any
            // scheduled work once the cycle count reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9AE0, 4, true);
            Recomp.NoteBlock(ctx, 0x020D9AF0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D9AF0);
            // Pushes R3, R4, R5 and R14 in ascending address order below the current stack
            // pointer. With R13 = 0x02100000, R3 goes to 0x020FFFF0 and R14 to 0x020FFFFC.
            uint r13_2 = ctx.R13;
            uint r13_1 = r13_2 - 16;
            Memory.Write32(r13_1 + 0, ctx.R3);
            Memory.Write32(r13_1 + 4, ctx.R4);
            Memory.Write32(r13_1 + 8, ctx.R5);
            Memory.Write32(r13_1 + 12, ctx.R14);
            // A multi-word store costs less than four separate ones, so part of the charge is
            // handed back.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
            ctx.R13 = r13_2 - 16;
            // Copies the argument into R5, which the prologue saved, so it survives the helper
            // calls. The add of zero exists only to set N and Z from the value; C and V always
            // come out false.
            uint r0_1 = ctx.R0;
            uint r3_1 = 0u;
            uint r5 = r0_1 + r3_1;
            ctx.N = (int)r5 < 0;
            ctx.Z = r5 == 0;
            ctx.C = r5 < r0_1;
            ctx.V = (int)((r0_1 ^ r5) & (r3_1 ^ r5)) < 0;
            ctx.R5 = r5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002F08, false);
            // The return address carries bit 0 set to mark Thumb state, while PushActiveCall and
            // TryResumeAt use the even address.
            ctx.R14 = 0x020D9AF9;
            Recomp.PushActiveCall(0x020D9AF8);
            Funcs.FUN_02002F08(ctx);
            Recomp.PopActiveCall();
            // If a callee started an unwind and this frame cannot take it at 0x020D9AF8, the
            // routine returns at once and leaves the stack frame in place for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9AF8)) return;
            resume_20D9AF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9AE0, 4, true) + CPUTiming.FetchCycles(0x020D9B00, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9B88);
            // FUN_02002F08's result is stored as a halfword at the fixed address and read back
            // zero-extended. For example, R0 = 0x00051234 is stored and read back as 0x1234, which
            // is then passed to FUN_02009A08.
            ctx.R4 = 0x0227E188;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009A08, true);
            ctx.R14 = 0x020D9B03;
            Recomp.PushActiveCall(0x020D9B02);
            Funcs.FUN_02009A08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B02)) return;
            resume_20D9B02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B00, 2, true);
            // Tests the saved argument. If it was zero, the call to FUN_0200A2B0 is skipped.
            uint r5_1 = ctx.R5;
            uint r0_2 = 0u;
            uint r5_2 = r5_1 - r0_2;
            ctx.N = (int)r5_2 < 0;
            ctx.Z = r5_2 == 0;
            ctx.C = r5_1 >= r0_2;
            ctx.V = (int)((r5_1 ^ r0_2) & (r5_1 ^ r5_2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B0C, true);
                goto label_20D9B0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B00, 3, true);
            uint r5_3 = ctx.R5;
            uint r0_3 = 0u;
            // Passes the saved nonzero argument to FUN_0200A2B0 in R0.
            uint r0_4 = r5_3 + r0_3;
            ctx.N = (int)r0_4 < 0;
            ctx.Z = r0_4 == 0;
            ctx.C = r0_4 < r5_3;
            ctx.V = (int)((r5_3 ^ r0_4) & (r0_3 ^ r0_4)) < 0;
            ctx.R0 = r0_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A2B0, true);
            ctx.R14 = 0x020D9B0D;
            Recomp.PushActiveCall(0x020D9B0C);
            Funcs.FUN_0200A2B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B0C)) return;
            label_20D9B0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B00, 3, true);
            // This label is also a resume target and a valid internal return address, so it
            // reloads R0 from memory instead of relying on earlier register values. R4 must still
            // hold 0x0227E188 here.
            ctx.R0 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009A14, true);
            ctx.R14 = 0x020D9B13;
            Recomp.PushActiveCall(0x020D9B12);
            Funcs.FUN_02009A14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B12)) return;
            resume_20D9B12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B00, 2, true);
            // FUN_0200A2D8 receives, unchanged, whatever R0 FUN_02009A14 returned.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A2D8, true);
            ctx.R14 = 0x020D9B17;
            Recomp.PushActiveCall(0x020D9B16);
            Funcs.FUN_0200A2D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B16)) return;
            resume_20D9B16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B00, 4, true);
            // The two shifts keep only the low byte. For example, 0x00001204 becomes 0x04000000
            // and then 0x04.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint r0_5 = ctx.R0;
            uint r0_6 = 3u;
            uint r0_7 = r0_5 - r0_6;
            ctx.N = (int)r0_7 < 0;
            ctx.Z = r0_7 == 0;
            ctx.C = r0_5 >= r0_6;
            ctx.V = (int)((r0_5 ^ r0_6) & (r0_5 ^ r0_7)) < 0;
            // Carry set and Z clear means the byte is above 3 when compared unsigned. For byte 5:
            // 5 - 3 = 2, C is true and Z is false, so the routine exits without writing
            // 0x0227E18C. Bytes 0 to 3 continue on to the table lookup.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B84, true);
                goto label_20D9B84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B00, 1, true) + CPUTiming.FetchCycles(0x020D9B20, 5, true);
            // Adding zero leaves R0 unchanged and only updates V. The index 0 to 3 then selects a
            // byte at 0x020D9B2A + index.
            uint r0_8 = ctx.R0;
            uint r3_2 = 0u;
            uint r0_9 = r0_8 + r3_2;
            ctx.V = (int)((r0_8 ^ r0_9) & (r3_2 ^ r0_9)) < 0;
            ctx.R0 = r0_9;
            ctx.R0 = ctx.R0 + 0x020D9B24;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            // The 16-bit shift pair sign-extends from bit 15. A zero-extended byte never has bit
            // 15 set, so R0 keeps the byte and C becomes false.
            ctx.R0 = ctx.R0 << 16;
            uint r2_2 = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = r2_2;
            // The byte is a forward offset from 0x020D9B2C. Only the four handler entries are
            // accepted; any other computed target throws Recomp.SwitchError.
            uint pc_1 = 0x020D9B2C + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_1, true);
            uint indirectThumb_20D9B28 = pc_1 & ~1u;
            switch (indirectThumb_20D9B28)
            {
                case 0x020D9B2E: goto label_20D9B2E;
                case 0x020D9B44: goto label_20D9B44;
                case 0x020D9B5A: goto label_20D9B5A;
                case 0x020D9B70: goto label_20D9B70;
                default: throw Recomp.SwitchError("FUN_020D9AF0", 0x020D9B28, pc_1);
            }
            label_20D9B2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B20, 3, true);
            // This is the first of four handlers. Each one passes 8 in R0 to FUN_02057980 and
            // keeps the returned pointer in R5.
            uint r1_3 = 8u;
            ctx.N = (int)r1_3 < 0;
            ctx.Z = r1_3 == 0;
            ctx.R0 = r1_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
            ctx.R14 = 0x020D9B35;
            Recomp.PushActiveCall(0x020D9B34);
            Funcs.FUN_02057980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B34)) return;
            resume_20D9B34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B20, 2, true);
            uint r0_10 = ctx.R0;
            uint r0_11 = 0u;
            uint r5_4 = r0_10 + r0_11;
            ctx.N = (int)r5_4 < 0;
            ctx.Z = r5_4 == 0;
            ctx.C = r5_4 < r0_10;
            ctx.V = (int)((r0_10 ^ r5_4) & (r0_11 ^ r5_4)) < 0;
            ctx.R5 = r5_4;
            // A zero pointer skips the setup calls, and 0 is then stored at 0x0227E18C.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B40, true);
                goto label_20D9B40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B9C, true);
            ctx.R14 = 0x020D9B3D;
            Recomp.PushActiveCall(0x020D9B3C);
            // FUN_020D9B9C receives the new pointer in R0, which still holds FUN_02057980's
            // result.
            Funcs.FUN_020D9B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B3C)) return;
            resume_20D9B3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B20, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9B8C);
            // Writes this handler's constant word into the first word of the block. R0 keeps that
            // constant when the routine returns.
            ctx.R0 = 0x021136E4;
            Memory.Write32(ctx.R5 + 0, ctx.R0);
            label_20D9B40:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9B40, 2, true);
            // Records the block pointer, or 0, at 0x0227E18C and then starts this handler's own
            // epilogue.
            Memory.Write32(ctx.R4 + 4, ctx.R5);
            uint r13_4 = ctx.R13;
            uint r13_3 = r13_4;
            // Restores R3, R4 and R5. The saved return address goes only into a local, so ctx.R14
            // still holds the last call's return address.
            ctx.R3 = Memory.Read32(r13_3 + 0);
            ctx.R4 = Memory.Read32(r13_3 + 4);
            ctx.R5 = Memory.Read32(r13_3 + 8);
            uint r14_3 = Memory.Read32(r13_3 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 4, false);
            ctx.R13 = r13_4 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_3, (r14_3 & 1) != 0);
            // Any return address other than the one seen on entry means the stack slot was changed
            // while the routine ran.
            if ((r14_3 & ~1u) != entryThumb)
            {
                // An address matching one of these internal labels continues inside this method
                // instead of leaving it.
                switch (r14_3 & ~1u)
                {
                    case 0x020D9B0C: goto label_20D9B0C;
                    case 0x020D9B2E: goto label_20D9B2E;
                    case 0x020D9B40: goto label_20D9B40;
                    case 0x020D9B44: goto label_20D9B44;
                    case 0x020D9B56: goto label_20D9B56;
                    case 0x020D9B5A: goto label_20D9B5A;
                    case 0x020D9B6C: goto label_20D9B6C;
                    case 0x020D9B70: goto label_20D9B70;
                    case 0x020D9B82: goto label_20D9B82;
                    case 0x020D9B84: goto label_20D9B84;
                }
                // Catches any other address from 0x020D9AF2 up to 0x020D9B9B, since 0x020D9B9B -
                // 0x020D9AF2 = 169. Addresses below 0x020D9AF2 wrap around to large unsigned
                // values and fall through; 0x020D9AF0, for example, gives 0xFFFFFFFE.
                if ((r14_3 & ~1u) - 0x020D9AF2u < 170)
                {
                    // Compiled-scope direct jump into the middle of a recompiled region — entry point missing.
                    throw Recomp.JumpError("FUN_020D9AF0", 0x020D9B42, r14_3);
                }
                // The current R14 is captured before Recomp.IndirectJump runs, and it is passed
                // with entryThumb to Recomp.TailJump.
                uint tail_r14_0 = ctx.R14;
                // Target outside the recompiled range — runtime BX/BLX directive.
                Recomp.IndirectJump(ctx, r14_3);
                Recomp.TailJump(ctx, tail_r14_0, entryThumb);
            }
            // The mask 0xFFFFFFDF clears only bit 5, the Thumb state bit of CPSR, which is then set
            // from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((r14_3 & 1) & 0x1) << 5), 0xFF);
            return;
            // Second handler: same sequence as the first, but it writes 0x02113734 into the block.
            label_20D9B44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B40, 3, true);
            uint r1_5 = 8u;
            ctx.N = (int)r1_5 < 0;
            ctx.Z = r1_5 == 0;
            ctx.R0 = r1_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
            ctx.R14 = 0x020D9B4B;
            Recomp.PushActiveCall(0x020D9B4A);
            Funcs.FUN_02057980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B4A)) return;
            resume_20D9B4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B40, 2, true);
            uint r0_12 = ctx.R0;
            uint r0_13 = 0u;
            uint r5_5 = r0_12 + r0_13;
            ctx.N = (int)r5_5 < 0;
            ctx.Z = r5_5 == 0;
            ctx.C = r5_5 < r0_12;
            ctx.V = (int)((r0_12 ^ r5_5) & (r0_13 ^ r5_5)) < 0;
            ctx.R5 = r5_5;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B56, true);
                goto label_20D9B56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B40, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B9C, true);
            ctx.R14 = 0x020D9B53;
            Recomp.PushActiveCall(0x020D9B52);
            Funcs.FUN_020D9B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B52)) return;
            resume_20D9B52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B40, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9B90);
            ctx.R0 = 0x02113734;
            Memory.Write32(ctx.R5 + 0, ctx.R0);
            label_20D9B56:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9B40, 2, true);
            // Same store and epilogue as the first handler, except the jump error reports
            // 0x020D9B58.
            Memory.Write32(ctx.R4 + 4, ctx.R5);
            uint r13_6 = ctx.R13;
            uint r13_5 = r13_6;
            ctx.R3 = Memory.Read32(r13_5 + 0);
            ctx.R4 = Memory.Read32(r13_5 + 4);
            ctx.R5 = Memory.Read32(r13_5 + 8);
            uint r14_5 = Memory.Read32(r13_5 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 4, false);
            ctx.R13 = r13_6 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_5, (r14_5 & 1) != 0);
            if ((r14_5 & ~1u) != entryThumb)
            {
                switch (r14_5 & ~1u)
                {
                    case 0x020D9B0C: goto label_20D9B0C;
                    case 0x020D9B2E: goto label_20D9B2E;
                    case 0x020D9B40: goto label_20D9B40;
                    case 0x020D9B44: goto label_20D9B44;
                    case 0x020D9B56: goto label_20D9B56;
                    case 0x020D9B5A: goto label_20D9B5A;
                    case 0x020D9B6C: goto label_20D9B6C;
                    case 0x020D9B70: goto label_20D9B70;
                    case 0x020D9B82: goto label_20D9B82;
                    case 0x020D9B84: goto label_20D9B84;
                }
                if ((r14_5 & ~1u) - 0x020D9AF2u < 170)
                {
                    // Compiled-scope direct jump into the middle of a recompiled region — entry point missing.
                    throw Recomp.JumpError("FUN_020D9AF0", 0x020D9B58, r14_5);
                }
                uint tail_r14_1 = ctx.R14;
                // Target outside the recompiled range — runtime BX/BLX directive.
                Recomp.IndirectJump(ctx, r14_5);
                Recomp.TailJump(ctx, tail_r14_1, entryThumb);
            }
            // The Thumb bit is rebuilt from the popped address exactly as at the first handler's
            // exit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((r14_5 & 1) & 0x1) << 5), 0xFF);
            return;
            // Third handler: same sequence, writing 0x021136BC into the block.
            label_20D9B5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B40, 3, true);
            uint r1_7 = 8u;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0;
            ctx.R0 = r1_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
            ctx.R14 = 0x020D9B61;
            Recomp.PushActiveCall(0x020D9B60);
            Funcs.FUN_02057980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B60)) return;
            resume_20D9B60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 2, true);
            uint r0_14 = ctx.R0;
            uint r0_15 = 0u;
            uint r5_7 = r0_14 + r0_15;
            ctx.N = (int)r5_7 < 0;
            ctx.Z = r5_7 == 0;
            ctx.C = r5_7 < r0_14;
            ctx.V = (int)((r0_14 ^ r5_7) & (r0_15 ^ r5_7)) < 0;
            ctx.R5 = r5_7;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B6C, true);
                goto label_20D9B6C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B9C, true);
            ctx.R14 = 0x020D9B69;
            Recomp.PushActiveCall(0x020D9B68);
            Funcs.FUN_020D9B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B68)) return;
            resume_20D9B68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9B94);
            ctx.R0 = 0x021136BC;
            Memory.Write32(ctx.R5 + 0, ctx.R0);
            label_20D9B6C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9B60, 2, true);
            // Stores R5 and restores the frame the same way as the earlier handlers.
            Memory.Write32(ctx.R4 + 4, ctx.R5);
            uint r13_8 = ctx.R13;
            uint r13_7 = r13_8;
            ctx.R3 = Memory.Read32(r13_7 + 0);
            ctx.R4 = Memory.Read32(r13_7 + 4);
            ctx.R5 = Memory.Read32(r13_7 + 8);
            uint r14_7 = Memory.Read32(r13_7 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 4, false);
            ctx.R13 = r13_8 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_7, (r14_7 & 1) != 0);
            if ((r14_7 & ~1u) != entryThumb)
            {
                switch (r14_7 & ~1u)
                {
                    case 0x020D9B0C: goto label_20D9B0C;
                    case 0x020D9B2E: goto label_20D9B2E;
                    case 0x020D9B40: goto label_20D9B40;
                    case 0x020D9B44: goto label_20D9B44;
                    case 0x020D9B56: goto label_20D9B56;
                    case 0x020D9B5A: goto label_20D9B5A;
                    case 0x020D9B6C: goto label_20D9B6C;
                    case 0x020D9B70: goto label_20D9B70;
                    case 0x020D9B82: goto label_20D9B82;
                    case 0x020D9B84: goto label_20D9B84;
                }
                if ((r14_7 & ~1u) - 0x020D9AF2u < 170)
                {
                    // Compiled-scope direct jump into the middle of a recompiled region — entry point missing.
                    throw Recomp.JumpError("FUN_020D9AF0", 0x020D9B6E, r14_7);
                }
                uint tail_r14_2 = ctx.R14;
                // Target outside the recompiled range — runtime BX/BLX directive.
                Recomp.IndirectJump(ctx, r14_7);
                Recomp.TailJump(ctx, tail_r14_2, entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((r14_7 & 1) & 0x1) << 5), 0xFF);
            return;
            // Fourth handler: same sequence, writing 0x0211370C. Its store and epilogue are shared
            // with the out-of-range exit.
            label_20D9B70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 3, true);
            uint r1_9 = 8u;
            ctx.N = (int)r1_9 < 0;
            ctx.Z = r1_9 == 0;
            ctx.R0 = r1_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
            ctx.R14 = 0x020D9B77;
            Recomp.PushActiveCall(0x020D9B76);
            Funcs.FUN_02057980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B76)) return;
            resume_20D9B76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 2, true);
            uint r0_16 = ctx.R0;
            uint r0_17 = 0u;
            uint r5_9 = r0_16 + r0_17;
            ctx.N = (int)r5_9 < 0;
            ctx.Z = r5_9 == 0;
            ctx.C = r5_9 < r0_16;
            ctx.V = (int)((r0_16 ^ r5_9) & (r0_17 ^ r5_9)) < 0;
            ctx.R5 = r5_9;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B82, true);
                goto label_20D9B82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D9B9C, true);
            ctx.R14 = 0x020D9B7F;
            Recomp.PushActiveCall(0x020D9B7E);
            Funcs.FUN_020D9B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9B7E)) return;
            resume_20D9B7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B60, 1, true) + CPUTiming.FetchCycles(0x020D9B80, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D9B98);
            ctx.R0 = 0x0211370C;
            Memory.Write32(ctx.R5 + 0, ctx.R0);
            // The fourth handler's zero-pointer case jumps here, so 0 is still stored before
            // falling into the shared epilogue.
            label_20D9B82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9B80, 1, true);
            Memory.Write32(ctx.R4 + 4, ctx.R5);
            // The out-of-range branch enters here directly, which leaves 0x0227E18C unchanged and
            // R0 holding the masked byte.
            label_20D9B84:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9B80, 1, true);
            uint r13_10 = ctx.R13;
            uint r13_9 = r13_10;
            ctx.R3 = Memory.Read32(r13_9 + 0);
            ctx.R4 = Memory.Read32(r13_9 + 4);
            ctx.R5 = Memory.Read32(r13_9 + 8);
            uint r14_9 = Memory.Read32(r13_9 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_9, 4, false);
            ctx.R13 = r13_10 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_9, (r14_9 & 1) != 0);
            if ((r14_9 & ~1u) != entryThumb)
            {
                switch (r14_9 & ~1u)
                {
                    case 0x020D9B0C: goto label_20D9B0C;
                    case 0x020D9B2E: goto label_20D9B2E;
                    case 0x020D9B40: goto label_20D9B40;
                    case 0x020D9B44: goto label_20D9B44;
                    case 0x020D9B56: goto label_20D9B56;
                    case 0x020D9B5A: goto label_20D9B5A;
                    case 0x020D9B6C: goto label_20D9B6C;
                    case 0x020D9B70: goto label_20D9B70;
                    case 0x020D9B82: goto label_20D9B82;
                    case 0x020D9B84: goto label_20D9B84;
                }
                if ((r14_9 & ~1u) - 0x020D9AF2u < 170)
                {
                    // Compiled-scope direct jump into the middle of a recompiled region — entry point missing.
                    throw Recomp.JumpError("FUN_020D9AF0", 0x020D9B84, r14_9);
                }
                uint tail_r14_3 = ctx.R14;
                // Target outside the recompiled range — runtime BX/BLX directive.
                Recomp.IndirectJump(ctx, r14_9);
                Recomp.TailJump(ctx, tail_r14_3, entryThumb);
            }
            // A normal return to the caller. As in the other exits, only the Thumb bit of CPSR
            // changes, taken from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((r14_9 & 1) & 0x1) << 5), 0xFF);
        }
    }
}
