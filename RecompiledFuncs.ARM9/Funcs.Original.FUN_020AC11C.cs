/*
 * Searches the structure at R0 for the entry keyed by the two words at R1 and, when one is found,
 * runs follow-up calls on it and lowers the word at offset 0x28. FUN_020ABD3C is called on the key
 * pointer, and its result is masked with the structure's word at 0x24 minus 1 to pick a slot
 * index. FUN_020AC160 then searches from that slot and returns the matching entry or 0. For a
 * match, FUN_020A4174 runs on entry + 8 with a fixed word, then on the entry with the first call's
 * result, and FUN_020AC1CC is called with the structure and 0. Without a match the function
 * returns 0 straight away.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x020ac11c - 0x020ac160
        public static void FUN_020AC11C(RecompContext ctx) { 
             
            Recomp.NoteEntry(34259228);
            uint tailTarget = ctx.R14 & ~1u;
            // Resume keys are the addresses of the labels after each call, so a pending resume
            // re-enters right after the call it stopped in and skips the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34259240)) goto L_020ac128;
                if (Recomp.TakePendingResume(34259256)) goto L_020ac138;
                if (Recomp.TakePendingResume(34259268)) goto L_020ac144;
                if (Recomp.TakePendingResume(34259276)) goto L_020ac14c;
                if (Recomp.TakePendingResume(34259290)) goto L_020ac15a;
            }
            Cycles += (long)(CPUTiming.FetchCycles(34259200, 2, true) + CPUTiming.FetchCycles(34259232, 4, true));
            Recomp.NoteBlock(ctx, 34259228);
            // HandleEvents runs before the block once the charged cycles reach NextEvent.
            if (Cycles >= (long)NextEvent) Recomp.HandleEvents(ctx, 34259228);
            // push { r3,r4,r5,r14 }
            {
                uint __addr = ctx.R13;
                uint __base = __addr - 16;
                Write32(__base, ctx.R3);
                Write32(__base + 4, ctx.R4);
                Write32(__base + 8, ctx.R5);
                Write32(__base + 16 - 4, ctx.R14);
                Cycles -= (long)CPUTiming.SequentialSaving(__base, 4, true);
                ctx.R13 = __addr - 16;
            }
            // mov r4,r1
            ctx.R4 = ctx.R1;
            // mov r5,r0
            ctx.R5 = ctx.R0;
            // adds r0,r4,#0x0
            {
                // Passes the key pointer (incoming R1) to FUN_020ABD3C; R4 keeps it for the search
                // call.
                uint __rn = ctx.R4;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R0 = __v1;
            }
            // bl 0x020abd3c
            Cycles += (long)CPUTiming.JumpCycles(34258236, true);
            ctx.R14 = 34259241;
            Recomp.PushActiveCall(34259240);
            FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259240)) return;
            // R0 now holds FUN_020ABD3C's result, which is copied to R3 for the mask below.
            L_020ac128:
            Cycles += (long)CPUTiming.FetchCycles(34259232, 8, true);
            // ldr r2,[r5, #0x24]
            ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 36));
            // mov r3,r0
            ctx.R3 = ctx.R0;
            // subs r2,r2,#0x1
            ctx.R2 = unchecked(ctx.R2 - 1);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            // adds r1,r4,#0x0
            {
                // This copy updates only C and V. The ands right after sets N and Z from its own
                // result, so values set here would never be read.
                uint __rn = ctx.R4;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R1 = __v1;
            }
            // ands r2,r3
            {
                // Masks the hash with the word at 0x24 minus 1. For example, 32 gives mask 31 and
                // turns 0x47 into index 7. A stored 0 wraps unchecked to mask 0xFFFFFFFF.
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.N = (ctx.R2 & 0x80000000) != 0;
                ctx.Z = ctx.R2 == 0;
            }
            // bl 0x020ac160
            Cycles += (long)CPUTiming.JumpCycles(34259296, true);
            ctx.R14 = 34259257;
            Recomp.PushActiveCall(34259256);
            // FUN_020AC160 gets R0 = structure, R1 = key pointer, R2 = slot index, and returns the
            // matching entry or 0.
            FUN_020AC160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259256)) return;
            L_020ac138:
            Cycles += (long)CPUTiming.FetchCycles(34259232, 2, true);
            // adds r4,r0,#0x0
            {
                // Keeps the entry in R4; Z is set when none was found.
                uint __rn = ctx.R0;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R4 = __v1;
            }
            // beq 0x020ac15a
            if (ctx.Z) {
                // No entry found: the pop returns with R0 still 0, because the adds above did not
                // change R0.
                Cycles += (long)CPUTiming.JumpCycles(34259290, true);
                goto L_020ac15a;
            }
            Cycles += (long)(CPUTiming.FetchCycles(34259232, 2, true) + CPUTiming.FetchCycles(34259264, 2, true));
            // ldr r1,0x020ac15c
            Cycles += (long)CPUTiming.ReadWordCycles(34259292);
            // Fixed word passed as FUN_020A4174's second argument.
            ctx.R1 = 35288568;
            // adds r0,r0,#0x8
            {
                // R0 becomes entry + 8; for example, an entry at 0x2000 passes 0x2008.
                uint __rn = ctx.R0;
                uint __v0 = 8;
                uint __v1 = unchecked(__rn + __v0);
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R0 = __v1;
            }
            // bl 0x020a4174
            Cycles += (long)CPUTiming.JumpCycles(34226548, true);
            ctx.R14 = 34259269;
            Recomp.PushActiveCall(34259268);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259268)) return;
            L_020ac144:
            Cycles += (long)CPUTiming.FetchCycles(34259264, 4, true);
            // mov r1,r0
            ctx.R1 = ctx.R0;
            // adds r0,r4,#0x0
            {
                // Second FUN_020A4174 call, with the entry in R0 and the first call's result in
                // R1.
                uint __rn = ctx.R4;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R0 = __v1;
            }
            // bl 0x020a4174
            Cycles += (long)CPUTiming.JumpCycles(34226548, true);
            ctx.R14 = 34259277;
            Recomp.PushActiveCall(34259276);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259276)) return;
            // Decrements the word at offset 0x28, which FUN_020AC0DC sets to 0; the subtraction is
            // unchecked, so 0 wraps to 0xFFFFFFFF.
            L_020ac14c:
            Cycles += (long)(CPUTiming.FetchCycles(34259264, 7, true));
            // ldr r0,[r5, #0x28]
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 40));
            // mov r1,#0x0
            ctx.R1 = 0;
            // subs r0,r0,#0x1
            ctx.R0 = unchecked(ctx.R0 - 1);
            // str r0,[r5, #0x28]
            Write32(ctx.R5 + 40, ctx.R0);
            // adds r0,r5,#0x0
            {
                // FUN_020AC1CC receives the structure in R0 and 0 in R1.
                uint __rn = ctx.R5;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R0 = __v1;
            }
            // bl 0x020ac1cc
            Cycles += (long)CPUTiming.JumpCycles(34259404, true);
            ctx.R14 = 34259291;
            Recomp.PushActiveCall(34259290);
            FUN_020AC1CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259290)) return;
            // Both the not-found branch and the return from FUN_020AC1CC end here. On the found
            // path, R0 holds whatever FUN_020AC1CC returned.
            L_020ac15a:
            Cycles += (long)(1 + CPUTiming.FetchCycles(34259264, 1, true));
            // pop { r3,r4,r5,r15 }
            {
                uint __addr = ctx.R13;
                uint __a = __addr;
                ctx.R3 = Read32(__a);
                ctx.R4 = Read32(__a + 4);
                ctx.R5 = Read32(__a + 8);
                uint target = Read32(__a + 16 - 4);
                Cycles -= (long)CPUTiming.SequentialSaving(__a, 4, false);
                ctx.R13 = __addr + 16;
                Cycles += (long)CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != tailTarget) {
                    // L_020ac15a is the only label this pop can continue at. Other in-function
                    // addresses throw, and outside ones leave through IndirectJump and TailJump.
                    if ((target & ~1u) == 34259290) goto L_020ac15a;
                    if ((target & ~1u) is >= 34259230 and <= 34259295)
                        throw Recomp.JumpError("FUN_020AC11C", 34259290, target);
                    {
                        uint tailLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, tailLr, tailTarget);
                    }
                }
                // The Thumb bit follows bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xff);
            }
        }
    }
}
