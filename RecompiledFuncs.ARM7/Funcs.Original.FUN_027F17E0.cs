/*
 * Looks up the value passed in R0 across three chains of values and acts on each value whose
 * halfword at +0x12 equals it. If FUN_027ECC10 returns zero, the method goes straight to the
 * epilogue. Otherwise, for each index R8 from 0 to 2, it takes a start value from the word table
 * at base+0x194 (12-byte stride). The base is the word pointed to by 0x027F18D4, and 0xFFFFFFFF
 * marks an index with nothing to visit. The value FUN_037F89D8 returns for the current one is
 * parked at [R13] and becomes the next one visited. A match goes to one of two update paths
 * depending on R8 and the word table at base+0x438. R11, R8, R10, R9, R5 and R4 carry the key,
 * index, both table offsets, the current value and the end marker across all calls.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the key in R0 and keeps it in R11 for the whole call. R4 to R11 and R14 are popped
        /// back to their entry values at the end, but R3 is not always restored, as noted at the
        /// epilogue.
        /// </summary>
        public static void FUN_027F17E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F17E0);
            // Return address with bit 0 cleared, kept so the final BX can tell a plain return from
            // a jump to somewhere else.
            uint entryReturn = ctx.R14 & ~1u;
            // While a resume is pending, the first address Recomp.TakePendingResume accepts picks
            // the label to continue from. This skips the prologue, so R13 and every register must
            // already hold what they held at that address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F17F0)) goto resume027F17F0;
                if (Recomp.TakePendingResume(0x027F17FC)) goto lab_027F17FC;
                if (Recomp.TakePendingResume(0x027F182C)) goto lab_027F182C;
                if (Recomp.TakePendingResume(0x027F1834)) goto resume027F1834;
                if (Recomp.TakePendingResume(0x027F186C)) goto resume027F186C;
                if (Recomp.TakePendingResume(0x027F187C)) goto resume027F187C;
                if (Recomp.TakePendingResume(0x027F1880)) goto lab_027F1880;
                if (Recomp.TakePendingResume(0x027F1890)) goto resume027F1890;
                if (Recomp.TakePendingResume(0x027F18A8)) goto resume027F18A8;
                if (Recomp.TakePendingResume(0x027F18B0)) goto lab_027F18B0;
                if (Recomp.TakePendingResume(0x027F18C0)) goto lab_027F18C0;
                if (Recomp.TakePendingResume(0x027F18CC)) goto lab_027F18CC;
            }

            /* 027F17E0: STMDB R13!, {R3, R4, R5, R6, R7, R8, R9, R10, R11, R14} */
            Scheduler.Cycles += 30L;
            Recomp.NoteBlock(ctx, 0x027F17E0);
            // Once Scheduler.Cycles reaches Scheduler.NextEvent, pending events are handled before
            // the block does any work. The same NoteBlock and event check opens each later block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F17E0);
            {
                // Pushes ten registers with the lowest register at the lowest address: R3 at the
                // new R13, R14 at R13+36. The R3 slot is reused later as scratch storage for the
                // next value in the chain.
                uint addr_027F17E0 = ctx.R13;
                uint newSp_027F17E0 = addr_027F17E0 - 40u;
                Memory.Write32(newSp_027F17E0, ctx.R3);
                Memory.Write32(newSp_027F17E0 + 4u, ctx.R4);
                Memory.Write32(newSp_027F17E0 + 8u, ctx.R5);
                Memory.Write32(newSp_027F17E0 + 12u, ctx.R6);
                Memory.Write32(newSp_027F17E0 + 16u, ctx.R7);
                Memory.Write32(newSp_027F17E0 + 20u, ctx.R8);
                Memory.Write32(newSp_027F17E0 + 24u, ctx.R9);
                Memory.Write32(newSp_027F17E0 + 28u, ctx.R10);
                Memory.Write32(newSp_027F17E0 + 32u, ctx.R11);
                Memory.Write32(newSp_027F17E0 + 36u, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(newSp_027F17E0, 10);
                ctx.R13 = addr_027F17E0 - 40u;
            }
            /* 027F17E4: MOV R11, R0 */
            ctx.R11 = ctx.R0;
            /* 027F17E8: MOV R7, #0x0 */
            ctx.R7 = 0u;
            /* 027F17EC: BL FUN_027ECC10 */
            Scheduler.Cycles += 22L;
            // Pattern used by every call here: R14 gets the return address and the call is
            // bracketed by Push/PopActiveCall. If the callee leaves Recomp unwinding, this method
            // returns unless TryResumeAt accepts this return address, in which case it carries on
            // at the label just below.
            ctx.R14 = 0x027F17F0;
            Recomp.PushActiveCall(0x027F17F0);
            Funcs.FUN_027ECC10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F17F0)) return;
            resume027F17F0:;
            /* 027F17F0: CMP R0, #0x0 */
            Scheduler.Cycles += 8L;
            {
                // CMP against 0 always sets C and clears V; only Z is read next. A zero result
                // from FUN_027ECC10 goes straight to the epilogue without reading any table.
                uint lhs_027F17F0 = ctx.R0;
                uint rhs_027F17F0 = 0x0u;
                uint res_027F17F0 = lhs_027F17F0 - rhs_027F17F0;
                ctx.N = (int)res_027F17F0 < 0;
                ctx.Z = res_027F17F0 == 0u;
                ctx.C = lhs_027F17F0 >= rhs_027F17F0;
                ctx.V = ((int)((lhs_027F17F0 ^ rhs_027F17F0) & (lhs_027F17F0 ^ res_027F17F0)) < 0);
            }
            /* 027F17F4: BEQ LAB_027F18CC */
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lab_027F18CC;
            }
            /* 027F17F8: MOV R8, R7 */
            Scheduler.Cycles += 4L;
            // R7 is still 0 here, so the index R8 starts at 0.
            ctx.R8 = ctx.R7;
            lab_027F17FC:;
            /* 027F17FC: LDR R0, [DAT_027f18d4] */
            Scheduler.Cycles += 42L;
            Recomp.NoteBlock(ctx, 0x027F17FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F17FC);
            // The word at 0x027F18D4 is a pointer to a pointer; loading through it twice gives the
            // base used by both tables. It is reloaded on every pass instead of being kept in a
            // register.
            ctx.R0 = Loads.Word(0x027F18D4u);
            /* 027F1800: MOV R1, #0xc */
            ctx.R1 = 0xCu;
            /* 027F1804: LDR R2, [R0, #0x0] */
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            /* 027F1808: MUL R10, R8, R1 */
            {
                // R10 = R8 * 12 is the byte offset of index R8 in the table at base+0x194: indices
                // 0, 1 and 2 give 0, 12 and 24. R10 is kept for the FUN_027F0994 call further
                // down.
                uint lhs_027F1808 = ctx.R8;
                uint rhs_027F1808 = ctx.R1;
                uint res_027F1808 = lhs_027F1808 * rhs_027F1808;
                ctx.R10 = res_027F1808;
            }
            /* 027F180C: SUB R0, R1, #0xd */
            ctx.R0 = ctx.R1 - 0xDu;
            /* 027F1810: ADD R1, R2, R10 */
            ctx.R1 = ctx.R2 + ctx.R10;
            /* 027F1814: LDR R5, [R1, #0x194] */
            ctx.R5 = Loads.Word(ctx.R1 + 0x194u);
            /* 027F1818: CMP R5, R0 */
            {
                // R0 is 12 - 13, which wraps to 0xFFFFFFFF. If the table word equals it, the index
                // has no start value and the walk moves on to the next index.
                uint lhs_027F1818 = ctx.R5;
                uint rhs_027F1818 = ctx.R0;
                uint res_027F1818 = lhs_027F1818 - rhs_027F1818;
                ctx.N = (int)res_027F1818 < 0;
                ctx.Z = res_027F1818 == 0u;
                ctx.C = lhs_027F1818 >= rhs_027F1818;
                ctx.V = ((int)((lhs_027F1818 ^ rhs_027F1818) & (lhs_027F1818 ^ res_027F1818)) < 0);
            }
            /* 027F181C: BEQ LAB_027F18C0 */
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lab_027F18C0;
            }
            /* 027F1820: MOV R0, #0x14 */
            Scheduler.Cycles += 12L;
            // R9 = R8 * 20 (0, 20 or 40) is the offset into the word table at base+0x438 used by
            // the match test. R4 gets 0xFFFFFFFF as the end marker for the inner loop.
            ctx.R0 = 0x14u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            /* 027F1824: MUL R9, R8, R0 */
            {
                uint lhs_027F1824 = ctx.R8;
                uint rhs_027F1824 = ctx.R0;
                uint res_027F1824 = lhs_027F1824 * rhs_027F1824;
                ctx.R9 = res_027F1824;
            }
            /* 027F1828: MOV R4, #0xffffffff */
            ctx.R4 = 0xFFFFFFFFu;
            // Inner loop head: R5 is the value being examined. The loop repeats from here until
            // the next value read back from [R13] equals R4.
            lab_027F182C:;
            /* 027F182C: MOV R0, R5 */
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x027F182C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F182C);
            ctx.R0 = ctx.R5;
            /* 027F1830: BL FUN_037f89d8 */
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027F1834;
            Recomp.PushActiveCall(0x027F1834);
            // FUN_037F89D8 is given R5 in R0.
            Funcs.FUN_037F89D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1834)) return;
            resume027F1834:;
            /* 027F1834: ADD R6, R5, #0x10 */
            Scheduler.Cycles += 36L;
            // R6 = R5 + 0x10; the fields read and written below sit at R6+2 and R6+8. The result
            // of FUN_037F89D8 is stored to [R13] first and reloaded at lab_027F18B0 as the next
            // R5. This captures it before any of the calls below can act on the current value.
            ctx.R6 = ctx.R5 + 0x10u;
            /* 027F1838: LDRH R1, [R6, #0x2] */
            ctx.R1 = Loads.Halfword(ctx.R6 + 0x2u);
            /* 027F183C: STR R0, [R13, #0x0] */
            Memory.Write32(ctx.R13, ctx.R0);
            /* 027F1840: CMP R1, R11 */
            {
                // Only Z is computed because only BNE reads it. A halfword at R6+2 that differs
                // from the key in R11 skips to the next value.
                uint res_027F1840 = ctx.R1 - ctx.R11;
                ctx.Z = res_027F1840 == 0u;
            }
            /* 027F1844: BNE LAB_027F18B0 */
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lab_027F18B0;
            }
            /* 027F1848: CMP R8, #0x1 */
            Scheduler.Cycles += 28L;
            {
                // For R8 == 1, Z is set, every NE step below is skipped, Z stays set, and control
                // falls through to 027F1864. For R8 of 0 or 2, the word at base + R8*20 + 0x438 is
                // loaded and compared with R6: equal also falls through, unequal branches to
                // lab_027F1880.
                uint lhs_027F1848 = ctx.R8;
                uint rhs_027F1848 = 0x1u;
                uint res_027F1848 = lhs_027F1848 - rhs_027F1848;
                ctx.N = (int)res_027F1848 < 0;
                ctx.Z = res_027F1848 == 0u;
                ctx.C = lhs_027F1848 >= rhs_027F1848;
                ctx.V = ((int)((lhs_027F1848 ^ rhs_027F1848) & (lhs_027F1848 ^ res_027F1848)) < 0);
            }
            /* 027F184C: LDRNE R0, [DAT_027f18d4] */
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                // R0 was overwritten by the compare setup, so the base is fetched again through
                // 0x027F18D4.
                ctx.R0 = Loads.Word(0x027F18D4u);
            }
            /* 027F1850: LDRNE R0, [R0, #0x0] */
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Word(ctx.R0);
            }
            /* 027F1854: ADDNE R0, R9, R0 */
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R9 + ctx.R0;
            }
            /* 027F1858: LDRNE R0, [R0, #0x438] */
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Loads.Word(ctx.R0 + 0x438u);
            }
            /* 027F185C: CMPNE R6, R0 */
            if (!ctx.Z)
            {
                uint lhs_027F185C = ctx.R6;
                uint rhs_027F185C = ctx.R0;
                uint res_027F185C = lhs_027F185C - rhs_027F185C;
                ctx.N = (int)res_027F185C < 0;
                ctx.Z = res_027F185C == 0u;
                ctx.C = lhs_027F185C >= rhs_027F185C;
                ctx.V = ((int)((lhs_027F185C ^ rhs_027F185C) & (lhs_027F185C ^ res_027F185C)) < 0);
            }
            /* 027F1860: BNE LAB_027F1880 */
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lab_027F1880;
            }
            /* 027F1864: MOV R0, R6 */
            Scheduler.Cycles += 8L;
            // First update path: FUN_027EC6F8 gets R6, the halfword at R6+2 is set to 0 between
            // the two calls, and then FUN_027EC66C gets R6.
            ctx.R0 = ctx.R6;
            /* 027F1868: BL FUN_027ec6f8 */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F186C;
            Recomp.PushActiveCall(0x027F186C);
            Funcs.FUN_027EC6F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F186C)) return;
            resume027F186C:;
            /* 027F186C: MOV R1, #0x0 */
            Scheduler.Cycles += 30L;
            ctx.R1 = 0x0u;
            /* 027F1870: MOV R0, R6 */
            ctx.R0 = ctx.R6;
            /* 027F1874: STRH R1, [R6, #0x2] */
            Memory.Write16(ctx.R6 + 0x2u, (ushort)ctx.R1);
            /* 027F1878: BL FUN_027ec66c */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F187C;
            Recomp.PushActiveCall(0x027F187C);
            Funcs.FUN_027EC66C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F187C)) return;
            resume027F187C:;
            /* 027F187C: B LAB_027F18B0 */
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            // Both counts belong to the unconditional branch, which joins the other path at
            // lab_027F18B0.
            goto lab_027F18B0;
            // Second update path, taken for R8 of 0 or 2 when R6 differs from the table word: the
            // halfword at R6+8 is set to 2, then FUN_027EC6F8 gets R6.
            lab_027F1880:;
            /* 027F1880: MOV R0, #0x2 */
            Scheduler.Cycles += 30L;
            ctx.R0 = 0x2u;
            /* 027F1884: STRH R0, [R6, #0x8] */
            Memory.Write16(ctx.R6 + 0x8u, (ushort)ctx.R0);
            /* 027F1888: MOV R0, R6 */
            ctx.R0 = ctx.R6;
            /* 027F188C: BL FUN_027ec6f8 */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F1890;
            Recomp.PushActiveCall(0x027F1890);
            Funcs.FUN_027EC6F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1890)) return;
            resume027F1890:;
            /* 027F1890: LDR R0, [DAT_027f18d4] */
            Scheduler.Cycles += 28L;
            // R0 was replaced by the call's result, so the base is reloaded. FUN_027F0994 then
            // receives R0 = base+0x194+R10, the address of this index's table word, and R1 = R5.
            ctx.R0 = Loads.Word(0x027F18D4u);
            /* 027F1894: MOV R1, R5 */
            ctx.R1 = ctx.R5;
            /* 027F1898: LDR R0, [R0, #0x0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* 027F189C: ADD R0, R0, #0x194 */
            ctx.R0 = ctx.R0 + 0x194u;
            /* 027F18A0: ADD R0, R0, R10 */
            ctx.R0 = ctx.R0 + ctx.R10;
            /* 027F18A4: BL FUN_027f0994 */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F18A8;
            Recomp.PushActiveCall(0x027F18A8);
            Funcs.FUN_027F0994(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F18A8)) return;
            resume027F18A8:;
            /* 027F18A8: CMP R7, #0x0 */
            Scheduler.Cycles += 8L;
            {
                // R7 becomes 1 on the first pass through the second update path and stays 1 for
                // the rest of the call.
                uint res_027F18A8 = ctx.R7;
                ctx.Z = res_027F18A8 == 0u;
            }
            /* 027F18AC: MOVEQ R7, #0x1 */
            if (ctx.Z)
            {
                ctx.R7 = 0x1u;
            }
            // Every path for a value ends here. It reloads the value saved at [R13] after
            // FUN_037F89D8, and while that value differs from 0xFFFFFFFF in R4 the inner loop
            // repeats with it as R5.
            lab_027F18B0:;
            /* 027F18B0: LDR R5, [R13, #0x0] */
            Scheduler.Cycles += 18L;
            ctx.R5 = Loads.Word(ctx.R13);
            /* 027F18B4: MOV R0, R5 */
            ctx.R0 = ctx.R5;
            /* 027F18B8: CMP R0, R4 */
            {
                uint lhs_027F18B8 = ctx.R0;
                uint rhs_027F18B8 = ctx.R4;
                uint res_027F18B8 = lhs_027F18B8 - rhs_027F18B8;
                ctx.N = (int)res_027F18B8 < 0;
                ctx.Z = res_027F18B8 == 0u;
                ctx.C = lhs_027F18B8 >= rhs_027F18B8;
                ctx.V = ((int)((lhs_027F18B8 ^ rhs_027F18B8) & (lhs_027F18B8 ^ res_027F18B8)) < 0);
            }
            /* 027F18BC: BNE LAB_027F182C */
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lab_027F182C;
            }
            // Next index. BCC is taken while R8 < 3 unsigned, so indices 0, 1 and 2 are visited
            // and R8 == 3 drops into the epilogue.
            lab_027F18C0:;
            /* 027F18C0: ADD R8, R8, #1 */
            Scheduler.Cycles += 12L;
            {
                uint lhs_027F18C0 = ctx.R8;
                uint rhs_027F18C0 = 1u;
                uint res_027F18C0 = lhs_027F18C0 + rhs_027F18C0;
                ctx.R8 = res_027F18C0;
            }
            /* 027F18C4: CMP R8, #0x3 */
            {
                uint lhs_027F18C4 = ctx.R8;
                uint rhs_027F18C4 = 0x3u;
                uint res_027F18C4 = lhs_027F18C4 - rhs_027F18C4;
                ctx.N = (int)res_027F18C4 < 0;
                ctx.Z = res_027F18C4 == 0u;
                ctx.C = lhs_027F18C4 >= rhs_027F18C4;
                ctx.V = ((int)((lhs_027F18C4 ^ rhs_027F18C4) & (lhs_027F18C4 ^ res_027F18C4)) < 0);
            }
            /* 027F18C8: BCC LAB_027F17fc */
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto lab_027F17FC;
            }
            lab_027F18CC:;
            /* 027F18CC: LDMIA R13!, {R3, R4, R5, R6, R7, R8, R9, R10, R11, R14} */
            Scheduler.Cycles += 10L;
            // Pops the ten registers pushed at entry and raises R13 by 40. If the inner loop ran
            // at least once, R3 comes back as the last value stored at [R13], not its entry value.
            uint addr_027F18CC = ctx.R13;
            uint addr_context_027F18CC = addr_027F18CC;
            ctx.R3 = Memory.Read32(addr_context_027F18CC);
            ctx.R4 = Memory.Read32(addr_context_027F18CC + 4u);
            ctx.R5 = Memory.Read32(addr_context_027F18CC + 8u);
            ctx.R6 = Memory.Read32(addr_context_027F18CC + 12u);
            ctx.R7 = Memory.Read32(addr_context_027F18CC + 16u);
            ctx.R8 = Memory.Read32(addr_context_027F18CC + 20u);
            ctx.R9 = Memory.Read32(addr_context_027F18CC + 24u);
            ctx.R10 = Memory.Read32(addr_context_027F18CC + 28u);
            ctx.R11 = Memory.Read32(addr_context_027F18CC + 32u);
            ctx.R14 = Memory.Read32(addr_context_027F18CC + 36u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_context_027F18CC, 10);
            ctx.R13 = addr_027F18CC + 40u;
            /* 027F18D0: BX R14 */
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
            {
                uint ret_027F18D0 = ctx.R14;
                // A popped R14 equal to entryReturn, with bit 0 ignored, is a plain return.
                // Otherwise, a target that is one of this method's labels continues there. Any
                // other address from 0x027F17E2 up to 0x027F18D3 raises Recomp.JumpError. An
                // address outside that range goes through Recomp.IndirectJump followed by
                // TailJump.
                if ((ret_027F18D0 & ~1u) != entryReturn)
                {
                    if ((ret_027F18D0 & ~1u) == 0x027F17FCu)
                    {
                        goto lab_027F17FC;
                    }
                    if ((ret_027F18D0 & ~1u) == 0x027F182Cu)
                    {
                        goto lab_027F182C;
                    }
                    if ((ret_027F18D0 & ~1u) == 0x027F1880u)
                    {
                        goto lab_027F1880;
                    }
                    if ((ret_027F18D0 & ~1u) == 0x027F18B0u)
                    {
                        goto lab_027F18B0;
                    }
                    if ((ret_027F18D0 & ~1u) == 0x027F18C0u)
                    {
                        goto lab_027F18C0;
                    }
                    if ((ret_027F18D0 & ~1u) == 0x027F18CCu)
                    {
                        goto lab_027F18CC;
                    }
                    if ((ret_027F18D0 & ~1u) >= 0x027F17E2u && (ret_027F18D0 & ~1u) < 0x027F18D4u)
                    {
                        throw Recomp.JumpError("FUN_027F17E0", 0x027F18D0u, ret_027F18D0);
                    }
                    uint ret_027F18D0_curRA = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_027F18D0);
                    Recomp.TailJump(ctx, ret_027F18D0_curRA, entryReturn);
                }
                // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit: an odd return address
                // sets it and an even one clears it.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

    }
}
