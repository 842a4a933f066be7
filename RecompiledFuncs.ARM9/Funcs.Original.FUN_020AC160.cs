/*
 * Looks up a record matching the two-word key at R1 and returns its address in R0, or 0 if there
 * is none. The search starts at slot R2 of a table of 20-byte slots whose base is the word at
 * offset 0x20 of the structure in R0. Each record holds the next record's address at +0x10, with 0
 * ending the chain. A record matches when its word at +0x0C equals the key's word at +4 and its
 * word at +8 equals the key's word at 0. R4 holds the key's second word through the loop, so it is
 * the one register saved.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x020ac160 - 0x020ac184
        public static void FUN_020AC160(RecompContext ctx) { 
             
            Recomp.NoteEntry(34259296);
            uint tailTarget = ctx.R14 & ~1u;
            // This function makes no calls, so its resume points are the starts of its blocks.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34259308)) goto L_020ac16c;
                if (Recomp.TakePendingResume(34259322)) goto L_020ac17a;
                if (Recomp.TakePendingResume(34259330)) goto L_020ac182;
            }
            Cycles += (long)CPUTiming.FetchCycles(34259296, 6, true);
            Recomp.NoteBlock(ctx, 34259296);
            if (Cycles >= (long)NextEvent) Recomp.HandleEvents(ctx, 34259296);
            // push { r4,r14 }
            {
                uint __addr = ctx.R13;
                uint __base = __addr - 8;
                Write32(__base, ctx.R4);
                Write32(__base + 8 - 4, ctx.R14);
                Cycles -= (long)CPUTiming.SequentialSaving(__base, 2, true);
                ctx.R13 = __addr - 8;
            }
            // ldr r3,[r0, #0x20]
            ctx.R3 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 32));
            // mov r0,#0x14
            ctx.R0 = 20;
            // muls r0,r2,r0
            {
                // The slot offset is index × 20; for example, R2 = 3 gives 60, which is added to
                // the table base.
                uint __rn = ctx.R2;
                uint __rm = ctx.R0;
                uint __result = unchecked(__rn * __rm);
                ctx.R0 = __result;
            }
            // ldr r4,[r1, #0x4]
            ctx.R4 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1 + 4));
            // adds r0,r3,r0
            ctx.R0 = unchecked(ctx.R3 + ctx.R0);
            // Loop head with R0 as the current record. The key's second word is compared first,
            // and the first word only when that matches.
            L_020ac16c:
            // ldr r2,[r0, #0xc]
            Cycles += (long)CPUTiming.FetchCycles(34259296, 3, true);
            // Events are handled on every iteration, not only on entry.
            Recomp.NoteBlock(ctx, 34259308);
            if (Cycles >= (long)NextEvent) Recomp.HandleEvents(ctx, 34259308);
            ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 12));
            // cmp r2,r4
            {
                // Only Z is computed, the one flag bne reads.
                uint __v0 = ctx.R2;
                uint __v1 = ctx.R4;
                uint __result = __v0 - __v1;
                ctx.Z = __result == 0;
            }
            // bne 0x020ac17a
            if (!ctx.Z) {
                Cycles += (long)CPUTiming.JumpCycles(34259322, true);
                goto L_020ac17a;
            }
            // ldr r3,[r0, #0x8]
            Cycles += (long)CPUTiming.FetchCycles(34259296, 4, true);
            ctx.R3 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 8));
            // ldr r2,[r1, #0x0]
            ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R1));
            // cmp r3,r2
            {
                // Equal first words as well mean a match; R0 already holds the record to return.
                uint __v0 = ctx.R3;
                uint __v1 = ctx.R2;
                uint __result = __v0 - __v1;
                ctx.N = (__result & 0x80000000) != 0;
                ctx.Z = __result == 0;
                ctx.C = __v0 >= __v1;
                ctx.V = ((__v0 ^ __v1) & (__v0 ^ __result) & 0x80000000) != 0;
            }
            // beq 0x020ac182
            if (ctx.Z) {
                Cycles += (long)CPUTiming.JumpCycles(34259330, true);
                goto L_020ac182;
            }
            // Advance: R0 takes the next address from +0x10, and a nonzero value repeats the loop.
            L_020ac17a:
            Cycles += (long)CPUTiming.FetchCycles(34259296, 3, true);
            // ldr r0,[r0, #0x10]
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 16));
            // cmp r0,#0x0
            {
                uint __v0 = ctx.R0;
                uint __v1 = 0;
                uint __result = __v0 - __v1;
                ctx.Z = __result == 0;
                ctx.C = __v0 >= __v1;
                ctx.V = ((__v0 ^ __v1) & (__v0 ^ __result) & 0x80000000) != 0;
            }
            // bne 0x020ac16c
            if (!ctx.Z) {
                Cycles += (long)CPUTiming.JumpCycles(34259308, true);
                goto L_020ac16c;
            }
            // movs r0,#0x0
            Cycles += (long)CPUTiming.FetchCycles(34259328, 1, true);
            {
                // End of chain: R0 becomes 0 as the not-found result, with Z set and N cleared as
                // movs #0 does.
                uint __v1 = 0;
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = __v1;
            }
            // The match and not-found paths meet here with the result in R0.
            L_020ac182:
            Cycles += (long)(1 + CPUTiming.FetchCycles(34259328, 1, true));
            // pop { r4,r15 }
            {
                uint __addr = ctx.R13;
                uint __a = __addr;
                ctx.R4 = Read32(__a);
                uint target = Read32(__a + 8 - 4);
                Cycles -= (long)CPUTiming.SequentialSaving(__a, 2, false);
                ctx.R13 = __addr + 8;
                Cycles += (long)CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target other than the caller's return address continues at one of the three
                // block labels. Any other in-function address throws JumpError, and outside
                // addresses go through IndirectJump and TailJump.
                if ((target & ~1u) != tailTarget) {
                    switch (target & ~1u) {
                        case 34259308: goto L_020ac16c;
                        case 34259322: goto L_020ac17a;
                        case 34259330: goto L_020ac182;
                    }
                    if ((target & ~1u) is >= 34259298 and <= 34259331)
                        throw Recomp.JumpError("FUN_020AC160", 34259330, target);
                    {
                        uint tailLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, tailLr, tailTarget);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
