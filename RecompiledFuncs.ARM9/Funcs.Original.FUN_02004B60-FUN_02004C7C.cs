/*
 * Runs four Thumb routines against the shared RecompContext. Each routine charges Scheduler.Cycles
 * for fetches, literal loads and branches, and services due events at block starts. FUN_02004B60
 * zeroes a mask word at 0x02113DF8 and nine halfword slots from 0x02113DFC. FUN_02004B80 walks the
 * bits set in both that mask and its first argument, and zeroes each slot whose value equals its
 * second argument, clearing the slot's mask bit too. FUN_02004BD8 packs values read from fixed
 * addresses into eight words at the buffer in r0, and FUN_02004C7C runs and clears a stored
 * callback before calling FUN_02004C98.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes no arguments and returns through r14. On exit r0 is 0x02113DFC, r1 is 16, r2 is 0
        /// and r3 is 9, because the loop leaves its working values behind.
        /// </summary>
        public static void FUN_02004B60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200_4B60u);
            // Holds the caller's return address with the Thumb bit masked off. The exit path
            // compares the branch target against it to tell a normal return from a jump elsewhere.
            uint lr = ctx.R14 & ~1u;
            // A pending resume at 0x02004B6A restores execution straight into the loop. In that
            // case the setup block is skipped, and r0, r2 and r3 are used as the context already
            // holds them.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0200_4B6Au))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4B60u, 5, true);
                Recomp.NoteBlock(ctx, 0x0200_4B60u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200_4B60u);
                // ldr r0, [address] (=0x02113DF8)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4B78u);
                ctx.R0 = 0x0211_3DF8u;
                // movs r3, #0
                ctx.R3 = 0u;
                // str r3, [r0]
                Memory.Write32(ctx.R0, ctx.R3);
                // ldr r0, [address] (=0x02113DFC)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4B7Cu);
                ctx.R0 = 0x0211_3DFCu;
                // mov r2, r3
                ctx.R2 = ctx.R3;
            }
            // Each pass stores r2 (zero) at r0 + 2*r3 and then increments r3, so the first pass
            // writes offset 0 and leaves r3 at 1.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4B60u, 5, true);
                Recomp.NoteBlock(ctx, 0x0200_4B6Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200_4B6Au);
                // mov r1, r3; lsls r1, #1
                ctx.R1 = ctx.R3 << 1;
                // adds r3, #1
                ctx.R3 = ctx.R3 + 1u;
                // strh r2, [r0, r1]
                Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
                // cmp r3, #9
                uint cmpA = ctx.R3;
                uint cmpB = 9u;
                uint cmpRes = cmpA - cmpB;
                ctx.N = (int)cmpRes < 0;
                ctx.Z = cmpRes == 0u;
                ctx.C = cmpA >= cmpB;
                ctx.V = (int)((cmpA ^ cmpB) & (cmpA ^ cmpRes)) < 0;
                // N != V is the signed less-than result of cmp r3, #9. The loop therefore repeats
                // while r3 is 1 to 8 and stops when it reaches 9, after writing offsets 0, 2, …
                // 16.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4B6Au, true);
                    continue;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4B60u, 1, true);
                // The routine returns with bx lr, so the target comes from r14 rather than from
                // the stack.
                uint tc4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tc4, (tc4 & 1u) != 0u);
                // A target other than the caller's return address is handled here. The loop head
                // re-enters the loop, and any other address inside the routine throws JumpError.
                // Anything else goes through IndirectJump and then TailJump.
                if ((tc4 & ~1u) != lr)
                {
                    if ((tc4 & ~1u) == 0x0200_4B6Au) continue;
                    // The subtraction is unsigned, so one compare bounds both sides. For example,
                    // 0x02004B00 - 0x02004B62 wraps to a huge value, and only 0x02004B62 to
                    // 0x02004B7F fall below 30.
                    if ((((tc4 & ~1u) - 0x0200_4B62u) < 30u)) throw Recomp.JumpError("FUN_02004B60", 0x0200_4B74u, tc4);
                    uint _pend4 = ctx.R14;
                    Recomp.IndirectJump(ctx, tc4);
                    Recomp.TailJump(ctx, _pend4, lr);
                }
                break;
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, so
            // returning to an ARM-mode caller leaves Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Takes a bit mask in r0 and a value in r1. It first calls FUN_02004984, then loops,
        /// letting FUN_02004B58 pick one remaining mask bit per pass. It finishes by calling
        /// FUN_02004998 with FUN_02004984's result.
        /// </summary>
        public static void FUN_02004B80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200_4B80u);
            uint lr = ctx.R14 & ~1u;
            // Each label is a call-return point or the loop head, so a restore can continue at any
            // of them instead of starting over.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200_4B8Au)) goto resume_0;
                if (Recomp.TakePendingResume(0x0200_4B9Cu)) goto resume_22;
                if (Recomp.TakePendingResume(0x0200_4BA2u)) goto resume_28;
                if (Recomp.TakePendingResume(0x0200_4BC4u)) goto resume_52;
                if (Recomp.TakePendingResume(0x0200_4BCAu)) goto resume_58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4B80u, 5, true);
            Recomp.NoteBlock(ctx, 0x0200_4B80u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200_4B80u);
            // push {r3-r7, lr}
            uint sp_0 = ctx.R13;
            // Six registers go 24 bytes below SP, with r3 lowest and r14 in the top word. SP is
            // lowered only after all the stores.
            uint ea_0 = sp_0 - 24u;
            Memory.Write32(ea_0 + 0u, ctx.R3);
            Memory.Write32(ea_0 + 4u, ctx.R4);
            Memory.Write32(ea_0 + 8u, ctx.R5);
            Memory.Write32(ea_0 + 12u, ctx.R6);
            Memory.Write32(ea_0 + 16u, ctx.R7);
            Memory.Write32(ea_0 + 20u, ctx.R14);
            // Subtracts the timing saving for a sequential six-word transfer from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 6, true);
            ctx.R13 = ea_0;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // adds r5, r1, #0
            uint addA_3 = ctx.R1;
            uint addB_3 = 0u;
            uint addRes_3 = addA_3 + addB_3;
            ctx.N = (int)addRes_3 < 0;
            ctx.Z = addRes_3 == 0u;
            ctx.C = addRes_3 < addA_3;
            ctx.V = (int)((addA_3 ^ addRes_3) & (addB_3 ^ addRes_3)) < 0;
            ctx.R5 = addRes_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4984u, false);
            // Sets the return address to 0x02004B8A with bit 0 set, which marks the caller as
            // Thumb code.
            ctx.R14 = 0x0200_4B8Bu;
            Recomp.PushActiveCall(0x0200_4B8Au);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the routine returns
            // at once and skips everything after the call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200_4B8Au)) return;
            resume_0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4B80u, 9, true);
            // ldr r7, [address] (=0x02113DF8)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4BCCu);
            ctx.R7 = 0x0211_3DF8u;
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // ldr r0, [r7]
            ctx.R0 = Loads.Word(ctx.R7);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // ands r1, r0
            ctx.R1 = ctx.R1 & ctx.R0;
            // ldr r0, [address] (=0x000001FF)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4BD0u);
            ctx.R0 = 0x000001FFu;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // ldr r6, [address] (=0x02113DFC)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4BD4u);
            ctx.R6 = 0x0211_3DFCu;
            // ands r4, r0
            ctx.R4 = ctx.R4 & ctx.R0;
            // This is the loop head. The current mask goes to FUN_02004B58 in r0, and 31 minus its
            // result selects the bit this pass handles.
            resume_22: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4B80u, 2, true) + CPUTiming.FetchCycles(0x0200_4BA0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0200_4B9Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200_4B9Cu);
            // adds r0, r4, #0
            uint addA_24 = ctx.R4;
            uint addB_24 = 0u;
            uint addRes_24 = addA_24 + addB_24;
            ctx.N = (int)addRes_24 < 0;
            ctx.Z = addRes_24 == 0u;
            ctx.C = addRes_24 < addA_24;
            ctx.V = (int)((addA_24 ^ addRes_24) & (addB_24 ^ addRes_24)) < 0;
            ctx.R0 = addRes_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4B58u, false);
            ctx.R14 = 0x0200_4BA3u;
            Recomp.PushActiveCall(0x0200_4BA2u);
            Funcs.FUN_02004B58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200_4BA2u)) return;
            resume_28: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4BA0u, 3, true);
            // movs r1, #31
            ctx.R1 = 0x1Fu;
            // subs r0, r1, r0
            uint subA_30 = ctx.R1;
            uint subB_30 = ctx.R0;
            // Worked example: a result of 29 selects bit 2. A result of 32 gives -1, which sets N
            // and ends the loop.
            uint subRes_30 = subA_30 - subB_30;
            ctx.N = (int)subRes_30 < 0;
            ctx.Z = subRes_30 == 0u;
            ctx.C = subA_30 >= subB_30;
            ctx.V = (int)((subA_30 ^ subB_30) & (subA_30 ^ subRes_30)) < 0;
            ctx.R0 = subRes_30;
            uint cmpRes_40;
            // This is the loop's only exit. It is taken only when 31 minus the callee's result has
            // its sign bit set.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4BC4u, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200_4BA0u, 8, true);
                // movs r1, #1
                ctx.R1 = 0x00000001u;
                // lsls r1, r0
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFu);
                // lsls r0, #1
                ctx.R0 = ctx.R0 << 1;
                // mvns r1, r1
                ctx.R1 = ~ctx.R1;
                // ldrh r2, [r6, r0]
                ctx.R2 = Loads.Halfword(ctx.R6 + ctx.R0);
                // ands r4, r1
                ctx.R4 = ctx.R4 & ctx.R1;
                // cmp r5, r2
                cmpRes_40 = ctx.R5 - ctx.R2;
                ctx.Z = cmpRes_40 == 0u;
                // On a mismatch, the loop goes back to its head and leaves both the slot and the
                // stored word untouched.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4B9Cu, true);
                    goto resume_22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4BA0u, 4, true) + CPUTiming.FetchCycles(0x0200_4BC0u, 2, true);
                // movs r2, #0
                ctx.R2 = 0u;
                // strh r2, [r6, r0]
                Memory.Write16(ctx.R6 + ctx.R0, (ushort)ctx.R2);
                // ldr r0, [r7]
                ctx.R0 = Loads.Word(ctx.R7);
                // ands r0, r1
                ctx.R0 = ctx.R0 & ctx.R1;
                // str r0, [r7]
                Memory.Write32(ctx.R7, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4B9Cu, true);
                goto resume_22;
            }
            resume_52: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4BC0u, 3, true);
            // ldr r0, [sp]
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4998u, false);
            ctx.R14 = 0x0200_4BCBu;
            Recomp.PushActiveCall(0x0200_4BCAu);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200_4BCAu)) return;
            resume_58: ;
            // pop {r3-r7, pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200_4BC0u, 1, true);
            uint sp_59 = ctx.R13;
            uint ea_59 = sp_59;
            ctx.R3 = Memory.Read32(ea_59 + 0u);
            ctx.R4 = Memory.Read32(ea_59 + 4u);
            ctx.R5 = Memory.Read32(ea_59 + 8u);
            ctx.R6 = Memory.Read32(ea_59 + 12u);
            ctx.R7 = Memory.Read32(ea_59 + 16u);
            uint tc59 = Memory.Read32(ea_59 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_59, 6, false);
            ctx.R13 = sp_59 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tc59, (tc59 & 1u) != 0u);
            // Targets at the loop head or the exit block jump back into this body. Other addresses
            // from 0x02004B82 to 0x02004BD7 throw JumpError, and anything else is dispatched
            // indirectly.
            if ((tc59 & ~1u) != lr)
            {
                switch (tc59 & ~1u)
                {
                    case 0x0200_4B9Cu: goto resume_22;
                    case 0x0200_4BC4u: goto resume_52;
                }
                if ((((tc59 & ~1u) - 0x0200_4B82u) < 86u)) throw Recomp.JumpError("FUN_02004B80", 0x0200_4BCAu, tc59);
                uint _pend59 = ctx.R14;
                Recomp.IndirectJump(ctx, tc59);
                Recomp.TailJump(ctx, _pend59, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tc59 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Expects a buffer address in r0, kept in r5, and writes eight words at offsets 0 to 28.
        /// Most of the words are built from fixed addresses around 0x02FFFC00, combined by shifts,
        /// ORs and XORs. FUN_02004424 is called once, and its result feeds the first word.
        /// </summary>
        public static void FUN_02004BD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200_4BD8u);
            uint lr = ctx.R14 & ~1u;
            // A resume at 0x02004BF0 skips both the prologue and the call. In that case r4 to r7
            // and the stack slot must already hold what the prologue would have set.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0200_4BF0u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4BC0u, 4, true) + CPUTiming.FetchCycles(0x0200_4BE0u, 8, true);
                Recomp.NoteBlock(ctx, 0x0200_4BD8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200_4BD8u);
                // push {r3-r7, lr}
                uint sp_0 = ctx.R13;
                uint ea_0 = sp_0 - 24u;
                Memory.Write32(ea_0 + 0u, ctx.R3);
                Memory.Write32(ea_0 + 4u, ctx.R4);
                Memory.Write32(ea_0 + 8u, ctx.R5);
                Memory.Write32(ea_0 + 12u, ctx.R6);
                Memory.Write32(ea_0 + 16u, ctx.R7);
                Memory.Write32(ea_0 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 6, true);
                ctx.R13 = sp_0 - 24u;
                // mov r5, r0
                ctx.R5 = ctx.R0;
                // ldr r0, [address] (=0x04000006)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C64u);
                ctx.R0 = 0x0400_0006u;
                // ldr r6, [address] (=0x02FFFC00)
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C68u);
                ctx.R6 = 0x02FF_FC00u;
                // Reads the halfword at 0x04000006 before the call and keeps it in r7 for the
                // first output word.
                ctx.R7 = Loads.Halfword(ctx.R0);
                ctx.R4 = ctx.R6;
                Memory.Write32(ctx.R13, ctx.R4);
                ctx.R4 = ctx.R4 + 128u;
                // [sp] first gets r6 and is then overwritten with r6 + 128 = 0x02FFFC80. Only this
                // second value is read back later.
                Memory.Write32(ctx.R13, ctx.R4);
                uint addA_10 = ctx.R4;
                uint addB_10 = 116u;
                uint t_233 = addA_10 + addB_10;
                ctx.N = (int)t_233 < 0;
                ctx.Z = t_233 == 0u;
                ctx.C = t_233 < addA_10;
                ctx.V = (int)((addA_10 ^ t_233) & (addB_10 ^ t_233)) < 0;
                // Leaves r4 at 0x02FFFC00 + 128 + 116 = 0x02FFFCF4.
                ctx.R4 = t_233;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4424u, true);
                ctx.R14 = 0x0200_4BF1u;
                Recomp.PushActiveCall(0x0200_4BF0u);
                Funcs.FUN_02004424(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200_4BF0u)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200_4BE0u, 8, true) + CPUTiming.FetchCycles(0x0200_4C00u, 16, true) + CPUTiming.FetchCycles(0x0200_4C20u, 16, true) + CPUTiming.FetchCycles(0x0200_4C40u, 16, true) + CPUTiming.FetchCycles(0x0200_4C60u, 1, true);
            // Word 0 is the callee's r0 ORed with the earlier halfword shifted into bits 16 to 31.
            // For example, r7 = 0x00C0 and r0 = 0x12 give 0x00C00012.
            ctx.R1 = ctx.R7 << 16;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5, ctx.R0);
            // ldrh r0, [r4, #4]
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            // ldr r1, [address] (=0x02113DCC)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C6Cu);
            ctx.R1 = 0x0211_3DCCu;
            // lsls r3, r0, #16
            ctx.R3 = ctx.R0 << 16;
            // ldr r0, [r1]
            ctx.R0 = Loads.Word(ctx.R1);
            // ldr r2, [r1, #4]
            ctx.R2 = Loads.Word(ctx.R1 + 4u);
            // eors r0, r3
            ctx.R0 = ctx.R0 ^ ctx.R3;
            // Word 1 is the halfword at 0x02FFFCF8 (r4 + 4), shifted into the top half and XORed
            // with the word at 0x02113DCC.
            Memory.Write32(ctx.R5 + 4u, ctx.R0);
            // ldr r2, [r1]
            ctx.R2 = Loads.Word(ctx.R1);
            // ldr r0, [r6, #60]
            ctx.R0 = Loads.Word(ctx.R6 + 60u);
            // ldr r2, [r1, #4]
            ctx.R2 = Loads.Word(ctx.R1 + 4u);
            // ldr r1, [sp, #0]
            ctx.R1 = Loads.Word(ctx.R13);
            // ldr r1, [r1, #116]
            ctx.R1 = Loads.Word(ctx.R1 + 116u);
            // eors r1, r2
            ctx.R1 = ctx.R1 ^ ctx.R2;
            // eors r1, r0
            ctx.R1 = ctx.R1 ^ ctx.R0;
            // ldr r0, [address] (=0x04000600)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C70u);
            ctx.R0 = 0x0400_0600u;
            // Word 2 is the word at 0x02FFFCF4 (read through [sp] + 116) XORed with the word at
            // 0x02113DD0 and the word at 0x02FFFC3C. It is stored, then overwritten below after a
            // further XOR with the word at 0x04000600.
            Memory.Write32(ctx.R5 + 8u, ctx.R1);
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // eors r0, r1
            ctx.R0 = ctx.R0 ^ ctx.R1;
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            // movs r0, #122
            ctx.R0 = 122u;
            // lsls r0, #2
            ctx.R0 = ctx.R0 << 2;
            // ldr r1, [r6, r0]
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R0);
            // adds r0, #4
            ctx.R0 = ctx.R0 + 4u;
            Memory.Write32(ctx.R5 + 12u, ctx.R1);
            // ldr r0, [r6, r0]
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R5 + 16u, ctx.R0);
            // movs r0, #229
            ctx.R0 = 229u;
            // lsls r0, #2
            ctx.R0 = ctx.R0 << 2;
            // ldrh r1, [r6, r0]
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R0);
            // lsls r2, r1, #16
            ctx.R2 = ctx.R1 << 16;
            // subs r1, r0, #4
            ctx.R1 = ctx.R0 - 4u;
            // ldr r1, [r6, r1]
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R1);
            // eors r1, r2
            ctx.R1 = ctx.R1 ^ ctx.R2;
            Memory.Write32(ctx.R5 + 20u, ctx.R1);
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // adds r1, #22
            ctx.R1 = ctx.R1 + 22u;
            // ldrh r1, [r6, r1]
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R1);
            // lsls r2, r1, #16
            ctx.R2 = ctx.R1 << 16;
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // adds r1, #24
            ctx.R1 = ctx.R1 + 24u;
            // ldrh r1, [r6, r1]
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R1);
            // adds r0, #4
            uint addA_50 = ctx.R0;
            uint addB_50 = 4u;
            uint tc50 = addA_50 + addB_50;
            ctx.V = (int)((addA_50 ^ tc50) & (addB_50 ^ tc50)) < 0;
            ctx.R0 = tc50;
            // orrs r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R5 + 24u, ctx.R1);
            // ldrh r0, [r6, r0]
            ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R0);
            // lsls r2, r0, #16
            uint shifted_54 = ctx.R0 << 16;
            // C takes bit 16 of r0, which is the last bit shifted out by lsls #16.
            ctx.C = (ctx.R0 & 0x0001_0000u) != 0u;
            ctx.R2 = shifted_54;
            // ldr r0, [address] (=0x04000130)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C74u);
            ctx.R0 = 0x0400_0130u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // ldr r0, [address] (=0x02FFFFA8)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C78u);
            ctx.R0 = 0x02FF_FFA8u;
            // ldrh r0, [r0]
            ctx.R0 = Loads.Halfword(ctx.R0);
            // orrs r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // orrs r0, r2
            uint tc58 = ctx.R0 | ctx.R2;
            ctx.N = (int)tc58 < 0;
            ctx.Z = tc58 == 0u;
            ctx.R0 = tc58;
            // Word 7 is the halfword at 0x02FFFF98 in its top half, ORed with the halfwords at
            // 0x04000130 and 0x02FFFFA8.
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            // pop {r3-r7, pc}
            uint sp_62 = ctx.R13;
            uint ea_62 = sp_62;
            ctx.R3 = Memory.Read32(ea_62 + 0u);
            ctx.R4 = Memory.Read32(ea_62 + 4u);
            ctx.R5 = Memory.Read32(ea_62 + 8u);
            ctx.R6 = Memory.Read32(ea_62 + 12u);
            ctx.R7 = Memory.Read32(ea_62 + 16u);
            uint tc62 = Memory.Read32(ea_62 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_62, 6, false);
            ctx.R13 = sp_62 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tc62, (tc62 & 1u) != 0u);
            if ((tc62 & ~1u) != lr)
            {
                // A target inside the routine, from 0x02004BDA to 0x02004C7B, throws JumpError.
                // Other non-caller targets are dispatched indirectly.
                if ((((tc62 & ~1u) - 0x0200_4BDAu) < 162u)) throw Recomp.JumpError("FUN_02004BD8", 0x0200_4C60u, tc62);
                uint _pend62 = ctx.R14;
                Recomp.IndirectJump(ctx, tc62);
                Recomp.TailJump(ctx, _pend62, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tc62 & 1u) << 5, 0xFF);
        }
        /// <summary>
        /// Keeps a callback address at 0x02113E10 and its argument in the next word. A nonzero
        /// address is cleared and then called with that argument, and FUN_02004C98 runs either way.
        /// </summary>
        public static void FUN_02004C7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200_4C7Cu);
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200_4C8Eu)) goto resume_30;
                if (Recomp.TakePendingResume(0x0200_4C92u)) goto resume_34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4C60u, 2, true) + CPUTiming.FetchCycles(0x0200_4C80u, 3, true);
            Recomp.NoteBlock(ctx, 0x0200_4C7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200_4C7Cu);
            // push {r3, lr}
            uint sp_0 = ctx.R13;
            uint ea_0 = sp_0 - 8u;
            Memory.Write32(ea_0 + 0u, ctx.R3);
            Memory.Write32(ea_0 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 2, true);
            ctx.R13 = sp_0 - 8u;
            // ldr r0, [address] (=0x02113E10)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200_4C94u);
            ctx.R0 = 0x0211_3E10u;
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            // cmp r2, #0
            uint cmpA_26 = ctx.R2;
            uint cmpB_26 = 0u;
            uint cmpRes_26 = cmpA_26 - cmpB_26;
            ctx.N = (int)cmpRes_26 < 0;
            ctx.Z = cmpRes_26 == 0u;
            ctx.C = cmpA_26 >= cmpB_26;
            ctx.V = (int)((cmpA_26 ^ cmpB_26) & (cmpA_26 ^ cmpRes_26)) < 0;
            // A zero callback address skips straight to the FUN_02004C98 call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4C8Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4C80u, 4, true);
                // movs r1, #0
                uint movRes_27 = 0u;
                ctx.N = (int)movRes_27 < 0;
                ctx.Z = movRes_27 == 0u;
                ctx.R1 = movRes_27;
                // str r1, [r0]
                Memory.Write32(ctx.R0, ctx.R1);
                // ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(ctx.R0 + 4u);
                // blx r2
                uint target_29 = ctx.R2;
                ctx.R14 = 0x0200_4C8Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_29, (target_29 & 1u) != 0u);
                // The blx target is resolved at runtime through LookupFunc. Unlike the direct
                // calls, this call gets no PushActiveCall bookkeeping.
                Recomp.LookupFunc(target_29)(ctx);
                // An unwind through the callback can resume at 0x02004C8E, which is the
                // FUN_02004C98 call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200_4C8Eu)) return;
            }
            resume_30: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200_4C80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_4C98u, true);
            ctx.R14 = 0x0200_4C93u;
            Recomp.PushActiveCall(0x0200_4C92u);
            Funcs.FUN_02004C98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200_4C92u)) return;
            resume_34: ;
            // pop {r3, pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200_4C80u, 1, true);
            uint sp_35 = ctx.R13;
            uint ea_35 = sp_35;
            ctx.R3 = Memory.Read32(ea_35 + 0u);
            uint tc35 = Memory.Read32(ea_35 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_35, 2, false);
            ctx.R13 = sp_35 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tc35, (tc35 & 1u) != 0u);
            if ((tc35 & ~1u) != lr)
            {
                // A popped target of 0x02004C8E re-runs the FUN_02004C98 call. Other addresses
                // from 0x02004C7E to 0x02004C97 throw JumpError.
                if ((tc35 & ~1u) == 0x0200_4C8Eu) goto resume_30;
                if ((((tc35 & ~1u) - 0x0200_4C7Eu) < 26u)) throw Recomp.JumpError("FUN_02004C7C", 0x0200_4C92u, tc35);
                uint _pend35 = ctx.R14;
                Recomp.IndirectJump(ctx, tc35);
                Recomp.TailJump(ctx, _pend35, lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tc35 & 1u) << 5, 0xFF);
        }
    }
}
