/*
 * Runs the Thumb routine at 0x02057378 on the emulated ARM9 state in ctx, accounting fetch and bus
 * cycles in Scheduler.Cycles. It saves the incoming r0 in r4, calls FUN_020A532C, and writes a
 * 16-byte stack record: the result at offsets 0 and 8, the incoming r0 at 4 and 0xC. If the result
 * is above 1 (signed), r4 takes the return of FUN_02032D04(record, 1); otherwise r4 becomes 0. It
 * then calls FUN_02032D04(record, 0) and FUN_020CCB94 with r4 in r1, and finishes with r0 = 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // entry: 02057378
        
        public static void FUN_02057378(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02057378u);
            // Entry return address with bit 0 masked, kept so the epilogue can recognise a normal
            // return to the C# caller.
            uint thunkLR_02057386 = ctx.R14 & ~1u;
            // Resumed runs jump straight to the label paired with the pending address. This
            // bypasses the prologue, so the frame pushed before the interruption is not pushed
            // twice.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02057382u))
                    goto resume_0x02057382;
                if (Recomp.TakePendingResume(0x0205739Au))
                    goto resume_0x0205739A;
                if (Recomp.TakePendingResume(0x0205739Eu))
                    goto label_0x0205739E;
                if (Recomp.TakePendingResume(0x020573A0u))
                    goto label_0x020573A0;
                if (Recomp.TakePendingResume(0x020573A8u))
                    goto resume_0x020573A8;
                if (Recomp.TakePendingResume(0x020573AEu))
                    goto resume_0x020573AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057360u, 4, true) /* s */ + CPUTiming.FetchCycles(0x02057380u, 1, true) /* s */;
            Recomp.NoteBlock(ctx, 0x02057378u);
            // Scheduler events are handled only at this block boundary, once Scheduler.Cycles has
            // caught up with NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02057378u);
            // PUSH { r4, r14 }
            {
                // Two-word push, r4 below r14, done as explicit writes at sp-8 and sp-4; the
                // epilogue reads them back from the same offsets.
                uint _base_02057378 = ctx.R13;
                uint _base_aligned_02057378 = _base_02057378 - 8;
                Memory.Write32(_base_aligned_02057378, ctx.R4);
                Memory.Write32(_base_aligned_02057378 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_base_aligned_02057378, 2, true);
                ctx.R13 = _base_02057378 - 8;
            }
            // SUB r13, r13, #0x10
            ctx.R13 = ctx.R13 - 0x10u;
            // ADDS r4, r0, #0x0
            {
                // Copies the argument into r4 because r0 is overwritten by FUN_020A532C's result.
                var _a = ctx.R0;
                var _b = 0x0u;
                var _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = ((int)(_a ^ _r) & (int)(_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // BL #0x20A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // Thumb-tagged return address for the call; the call site is also pushed on the
            // active-call list for the duration of the call.
            ctx.R14 = 0x02057383u;
            Recomp.PushActiveCall(0x02057382u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // An unwind that cannot resume at 0x02057382 makes this method return immediately
            // instead of running the rest of the routine.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057382u))
                return;
            resume_0x02057382:;
            // Eight fetches cover the block up to the BLE. Afterwards sp+0 and sp+8 hold the
            // call's result, sp+4 and sp+0xC hold the incoming r0, and r1 points at that record.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057380u, 8, true) /* s */;
            // STR r0, [r13, #0x8]
            Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
            // STR r0, [r13]
            Memory.Write32(ctx.R13, ctx.R0);
            // SUBS r0, r0, #0x1
            ctx.R0 = ctx.R0 - 0x1u;
            // STR r4, [r13, #0xc]
            Memory.Write32(ctx.R13 + 0xcu, ctx.R4);
            // MOV r1, r13
            ctx.R1 = ctx.R13;
            // STR r4, [r13, #0x4]
            Memory.Write32(ctx.R13 + 0x4u, ctx.R4);
            // CMP r0, #0x0
            {
                // Signed compare of (result - 1) with 0. A result of 1 gives 0 and sets Z. A
                // result of 2 gives 1 and falls through. A result of 0 wraps to -1, which sets N
                // with V clear.
                var _a = ctx.R0;
                var _b = 0x0u;
                var _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = ((int)(_a ^ _b) & (int)(_a ^ _r)) < 0;
            }
            // BLE #0x205739E
            if (ctx.Z || ctx.N != ctx.V)
            {
                // BLE is taken for r0 <= 0 signed, meaning any result of 1 or less skips the first
                // FUN_02032D04 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205739Eu, true);
                goto label_0x0205739E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057380u, 4, true) /* s */;
            // ADDS r0, r1, #0x0
            {
                // Passes the record (r0) and 1 (r1) to FUN_02032D04.
                var _a = ctx.R1;
                var _b = 0x0u;
                var _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = ((int)(_a ^ _r) & (int)(_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // MOVS r1, #0x1
            {
                var _r = 0x1u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.R1 = _r;
            }
            // BL #0x2032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x0205739Bu;
            Recomp.PushActiveCall(0x0205739Au);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205739Au))
                return;
            resume_0x0205739A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057380u, 2, true) /* s */;
            // ADDS r4, r0, #0x0
            {
                // The returned value becomes r4 for the final call.
                var _a = ctx.R0;
                var _b = 0x0u;
                var _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = ((int)(_a ^ _r) & (int)(_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // B #0x20573A0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020573A0u, true);
            goto label_0x020573A0;
            label_0x0205739E:;
            // MOV r4, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057380u, 1, true) /* s */;
            // For results of 1 or less, r4 is simply zero.
            ctx.R4 = 0x0u;
            // Join point: the record is passed to FUN_02032D04 again with r1 = 0.
            label_0x020573A0:;
            // MOV r0, r13
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020573A0u, 4, true) /* s */;
            ctx.R0 = ctx.R13;
            // MOVS r1, #0x0
            {
                var _r = 0x0u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.R1 = _r;
            }
            // BL #0x2032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020573A9u;
            Recomp.PushActiveCall(0x020573A8u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020573A8u))
                return;
            resume_0x020573A8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020573A0u, 3, true) /* s */;
            // ADDS r1, r4, #0x0
            {
                // r1 = r4 is FUN_020CCB94's second argument; r0 carries over from the preceding
                // call's return.
                var _a = ctx.R4;
                var _b = 0x0u;
                var _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = ((int)(_a ^ _r) & (int)(_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // BL #0x20CCB94
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCB94u, true);
            ctx.R14 = 0x020573AFu;
            Recomp.PushActiveCall(0x020573AEu);
            Funcs.FUN_020CCB94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020573AEu))
                return;
            resume_0x020573AE:;
            // Charges one internal cycle and the tail fetches; r0 is then cleared as the return
            // value and the 16-byte record is dropped.
            Scheduler.Cycles += 1 /* I */ + CPUTiming.FetchCycles(0x020573A0u, 3, true) /* s */;
            // MOVS r0, #0x0
            {
                var _r = 0x0u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.R0 = _r;
            }
            // ADD r13, r13, #0x10
            ctx.R13 = ctx.R13 + 0x10u;
            // pop { r4, r14 }
            {
                // Restores r4 and fetches the saved return address, leaving sp back at its value
                // on entry.
                uint _base_address_020573C0 = ctx.R13;
                uint bus_address = _base_address_020573C0;
                ctx.R4 = Memory.Read32(bus_address);
                // LR needed for interworking jump (address for register 14)
                var interworkLR_020573C0 = Memory.Read32(bus_address + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(bus_address, 2, false);
                ctx.R13 = _base_address_020573C0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(interworkLR_020573C0, (interworkLR_020573C0 & 1) > 0);
                // Matching the entry return address means a plain return, handled by the CPSR
                // write alone.
                if ((interworkLR_020573C0 & ~1u) != thunkLR_02057386)
                {
                    // Labelled targets inside this routine are continued in place.
                    switch (interworkLR_020573C0 & ~1u)
                    {
                        case 0x0205739E:
                            goto label_0x0205739E;
                        case 0x020573A0:
                            goto label_0x020573A0;
                    }
                    // Unsigned test for 0x0205737A through 0x020573B3, addresses inside this
                    // routine with no label, which raise JumpError. Lower addresses wrap around to
                    // large values and are not caught.
                    if (((interworkLR_020573C0 & ~1u) - 0x0205737Au) < 0x3A)
                        throw Recomp.JumpError("FUN_02057378", 0x020573B2u, interworkLR_020573C0);
                    // All other targets go through IndirectJump, then TailJump with the pre-jump
                    // r14 and the entry return address.
                    uint indirect_020573C0_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, interworkLR_020573C0);
                    Recomp.TailJump(ctx, indirect_020573C0_LR, thunkLR_02057386);
                }
                // Bit 0 of the popped address decides CPSR bit 5: set keeps Thumb state, clear
                // switches to ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) /* T */ | (interworkLR_020573C0 & 1u) << 5, 0xFF);
            }
        }
        
    }
}
