/*
 * Sets up the structure whose address arrives in R0 and hands that address back in R0. It first
 * calls FUN_020A8818 with the incoming R0–R2 and writes a fixed word at offset 0. It then rounds
 * R2 up to a power of two of at least 4 and passes it, with the structure, to FUN_020AC184.
 * Finally it stores the incoming R1 at offset 0x14, zeroes the words at 0x0C, 0x10, 0x18 and 0x28,
 * and calls FUN_020ABB24 with R1 + 0x44 and the structure. R4–R6 carry the structure, R1 and R2
 * across the calls, so they are pushed on entry and popped at the end.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x020ac0dc - 0x020ac11c
        public static void FUN_020AC0DC(RecompContext ctx) { 
             
            Recomp.NoteEntry(34259164);
            // This is the caller's return address with bit 0 cleared. The final pop compares
            // against it to tell a plain return from a jump elsewhere.
            uint tailTarget = ctx.R14 & ~1u;
            // Each resume key is the address of the label after a call (34259176 is 0x020ac0e8). A
            // pending resume therefore re-enters right after that call and skips the prologue
            // push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34259176)) goto L_020ac0e8;
                if (Recomp.TakePendingResume(34259184)) goto L_020ac0f0;
                if (Recomp.TakePendingResume(34259186)) goto L_020ac0f2;
                if (Recomp.TakePendingResume(34259196)) goto L_020ac0fc;
                if (Recomp.TakePendingResume(34259218)) goto L_020ac112;
            }
            // Fetch cycles for the entry block are charged first, so HandleEvents runs before the
            // block's first instruction once they carry Cycles to NextEvent.
            Cycles += (long)(CPUTiming.FetchCycles(34259136, 2, true) + CPUTiming.FetchCycles(34259168, 4, true));
            Recomp.NoteBlock(ctx, 34259164);
            if (Cycles >= (long)NextEvent) Recomp.HandleEvents(ctx, 34259164);
            // push { r4,r5,r6,r14 }
            {
                // Stores R4, R5, R6 and R14 in ascending order into the 16 bytes below SP, with
                // R14 in the highest slot. SP is lowered only after all four writes, and the
                // closing pop reads the same layout back.
                uint __addr = ctx.R13;
                uint __base = __addr - 16;
                Write32(__base, ctx.R4);
                Write32(__base + 4, ctx.R5);
                Write32(__base + 8, ctx.R6);
                Write32(__base + 16 - 4, ctx.R14);
                Cycles -= (long)CPUTiming.SequentialSaving(__base, 4, true);
                ctx.R13 = __addr - 16;
            }
            // mov r5,r0
            ctx.R5 = ctx.R0;
            // mov r4,r1
            ctx.R4 = ctx.R1;
            // adds r6,r2,#0x0
            {
                // Copies R2 into R6 with flags. Adding 0 leaves __v1 equal to __rn, so C and V
                // always come out false and only N and Z depend on the value.
                uint __rn = ctx.R2;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R6 = __v1;
            }
            // bl 0x020a8818
            Cycles += (long)CPUTiming.JumpCycles(34244632, true);
            // The return address 0x020ac0e9 is the label after the call plus 1; bit 0 marks Thumb
            // state.
            ctx.R14 = 34259177;
            // If the callee comes back while unwinding and TryResumeAt rejects this return
            // address, this function returns at once, so the unwind continues up to its own
            // caller.
            Recomp.PushActiveCall(34259176);
            FUN_020A8818(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259176)) return;
            L_020ac0e8:
            Cycles += (long)CPUTiming.FetchCycles(34259168, 4, true);
            // ldr r0,0x020ac118
            Cycles += (long)CPUTiming.ReadWordCycles(34259224);
            // Literal loaded from 0x020ac118, inside this function's range; the next store writes
            // it to the structure's first word.
            ctx.R0 = 34644188;
            // mov r1,#0x4
            ctx.R1 = 4;
            // str r0,[r5]
            Write32(ctx.R5, ctx.R0);
            // b 0x020ac0f2
            Cycles += (long)CPUTiming.JumpCycles(34259186, true);
            goto L_020ac0f2;
            // Doubles R1, starting from 4, until R6 is no longer greater in a signed compare. For
            // R6 = 20 it goes 4, 8, 16, 32 and stops because 20 > 32 fails. R6 = 16 stops at 16,
            // and any R6 up to 4 leaves R1 at 4.
            L_020ac0f0:
            Cycles += (long)CPUTiming.FetchCycles(34259168, 1, true);
            // The loop head is a block of its own, so pending events are handled between
            // iterations.
            Recomp.NoteBlock(ctx, 34259184);
            if (Cycles >= (long)NextEvent) Recomp.HandleEvents(ctx, 34259184);
            // lsls r1,r1,#0x1
            ctx.R1 <<= (int)(1 & 31);
            L_020ac0f2:
            Cycles += (long)CPUTiming.FetchCycles(34259168, 2, true);
            // cmp r6,r1
            {
                // Only N, Z and V are computed, because bgt reads no other flag.
                uint __v0 = ctx.R6;
                uint __v1 = ctx.R1;
                uint __result = __v0 - __v1;
                ctx.N = (__result & 0x80000000) != 0;
                ctx.Z = __result == 0;
                ctx.V = ((__v0 ^ __v1) & (__v0 ^ __result) & 0x80000000) != 0;
            }
            // bgt 0x020ac0f0
            if (!ctx.Z && ctx.N == ctx.V) {
                // Taken when Z is clear and N equals V, which is a signed R6 > R1.
                Cycles += (long)CPUTiming.JumpCycles(34259184, true);
                goto L_020ac0f0;
            }
            Cycles += (long)CPUTiming.FetchCycles(34259168, 3, true);
            // adds r0,r5,#0x0
            {
                uint __rn = ctx.R5;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R0 = __v1;
            }
            // bl 0x020ac184
            Cycles += (long)CPUTiming.JumpCycles(34259332, true);
            ctx.R14 = 34259197;
            Recomp.PushActiveCall(34259196);
            // Receives the structure in R0 and the power of two in R1.
            FUN_020AC184(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259196)) return;
            // R4 and R5 are read below as the incoming R1 and the structure. This relies on the
            // ARM procedure-call convention that callees keep R4–R11.
            L_020ac0fc:
            Cycles += (long)(CPUTiming.FetchCycles(34259168, 2, true) + CPUTiming.FetchCycles(34259200, 9, true));
            // mov r0,#0x0
            ctx.R0 = 0;
            // str r4,[r5, #0x14]
            Write32(ctx.R5 + 20, ctx.R4);
            // adds r4,r4,#0x44
            ctx.R4 = unchecked(ctx.R4 + 68);
            // str r0,[r5, #0x28]
            Write32(ctx.R5 + 40, ctx.R0);
            // str r0,[r5, #0x18]
            Write32(ctx.R5 + 24, ctx.R0);
            // str r0,[r5, #0xc]
            Write32(ctx.R5 + 12, ctx.R0);
            // str r0,[r5, #0x10]
            Write32(ctx.R5 + 16, ctx.R0);
            // mov r0,r4
            ctx.R0 = ctx.R4;
            // adds r1,r5,#0x0
            {
                // FUN_020ABB24 gets R0 = incoming R1 + 0x44 (0x1000 becomes 0x1044) and R1 = the
                // structure.
                uint __rn = ctx.R5;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R1 = __v1;
            }
            // bl 0x020abb24
            Cycles += (long)CPUTiming.JumpCycles(34257700, true);
            ctx.R14 = 34259219;
            Recomp.PushActiveCall(34259218);
            FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34259218)) return;
            L_020ac112:
            Cycles += (long)(1 + CPUTiming.FetchCycles(34259200, 2, true));
            // adds r0,r5,#0x0
            {
                uint __rn = ctx.R5;
                uint __v0 = 0;
                uint __v1 = __rn + __v0;
                ctx.N = (__v1 & 0x80000000) != 0;
                ctx.Z = __v1 == 0;
                ctx.C = __v1 < __rn;
                ctx.V = ((__rn ^ __v1) & (__v0 ^ __v1) & 0x80000000) != 0;
                ctx.R0 = __v1;
            }
            // pop { r4,r5,r6,r15 }
            {
                uint __addr = ctx.R13;
                uint __a = __addr;
                ctx.R4 = Read32(__a);
                ctx.R5 = Read32(__a + 4);
                ctx.R6 = Read32(__a + 8);
                // The R14 saved by the prologue becomes the branch target.
                uint target = Read32(__a + 16 - 4);
                Cycles -= (long)CPUTiming.SequentialSaving(__a, 4, false);
                ctx.R13 = __addr + 16;
                Cycles += (long)CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's return address is a plain return and goes
                // straight to the CPSR update.
                if ((target & ~1u) != tailTarget) {
                    // Targets that match a label in this function continue at that label.
                    switch (target & ~1u) {
                        case 34259184: goto L_020ac0f0;
                        case 34259186: goto L_020ac0f2;
                    }
                    // Any other address inside this function has no label to continue at, so it
                    // raises a JumpError.
                    if ((target & ~1u) is >= 34259166 and <= 34259227)
                        throw Recomp.JumpError("FUN_020AC0DC", 34259220, target);
                    {
                        // Targets outside this function go through IndirectJump, then TailJump
                        // with the current R14 and the caller's return address.
                        uint tailLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, tailLr, tailTarget);
                    }
                }
                // Sets the Thumb bit (bit 5) from bit 0 of the return address and leaves every
                // other CPSR bit as it was.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1) << 5), 0xff);
            }
        }
    }
}
