/*
 * Two ARM Thumb routines run against a RecompContext register set, emulated Memory and the
 * Scheduler cycle counter. FUN_0205BDBC searches groups of 0x50-byte records for one whose two
 * 16-bit keys match, and returns its address or 0 in R0. FUN_0205BE10 writes a 0 or 1 flag for an
 * index to [R1] and returns an entry address in one of two 12-byte-stride tables. Each adds fetch
 * and branch cycles as it goes, calls Recomp.HandleEvents at block starts once Cycles reaches
 * NextEvent, and can restart at an inner label through Recomp.TakePendingResume. Both push
 * registers on the emulated stack and leave by popping the saved link value, which either returns,
 * re-enters a label or goes to Recomp.IndirectJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;

using LibRecomp.ARM9;

using NTRModern.ARM9;

public static partial class Funcs
{

    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0, an object whose word at +0x34 points to an array of group pointers and
        /// whose word at +0x28 points to the group count; R1, the first key; and R2 and R3, which
        /// together form the second key. R0 ends as the first matching record's address, or 0 when
        /// the array pointer is null or nothing matches.
        /// </summary>
        public static void FUN_0205BDBC(RecompContext ctx)
        {
            // 33930684 is the entry address 0x0205BDBC written in decimal.
            Recomp.NoteEntry(33930684u);
            // The caller's return address without the Thumb bit; the final pop compares against it
            // to recognise a plain return.
            uint ret = ctx.R14 & ~1u;
            uint rt_0;
            uint _is;
            // A pending resume jumps straight to the labelled block, skipping the prologue, so the
            // stack frame must already be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205BDDAu)) goto L_0205BDDA;
                if (Recomp.TakePendingResume(0x0205BDE8u)) goto L_0205BDE8;
                if (Recomp.TakePendingResume(0x0205BDFCu)) goto L_0205BDFC;
                if (Recomp.TakePendingResume(0x0205BDFEu)) goto L_0205BDFE;
                if (Recomp.TakePendingResume(0x0205BE04u)) goto L_0205BE04;
                if (Recomp.TakePendingResume(0x0205BE0Au)) goto L_0205BE0A;
                if (Recomp.TakePendingResume(0x0205BE0Cu)) goto L_0205BE0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930656u, 2, true) + CPUTiming.FetchCycles(33930688u, 4, true);
            Recomp.NoteBlock(ctx, 33930684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930684u);
            // sub sp,r13,#0x18
            ctx.R13 -= 0x18u;
            // Push layout: saved R3 at [sp], then R4 to R7, and the link value at [sp+20], which
            // the pop reads back as the jump target.
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Memory.Write32(ctx.R13 + 8u, ctx.R5);
            Memory.Write32(ctx.R13 + 12u, ctx.R6);
            Memory.Write32(ctx.R13 + 16u, ctx.R7);
            Memory.Write32(ctx.R13 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // mov r14,r1
            ctx.R14 = ctx.R1;
            // ldr r1,[r0,#0x34]
            ctx.R1 = Loads.Word(ctx.R0 + 0x34u);
            // mov r12,r1
            ctx.R12 = ctx.R1;
            // cmp r1,#0
            ctx.Z = ctx.R1 == 0u;
            // A null group array goes to L_0205BE0A, where R3 = 0 becomes the result.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930762u, true);
                goto L_0205BE0A;
            }
            // The group count is read through two pointers and parked at [sp], over the saved R3.
            // The outer test rereads it there each pass, and the pop loads it into R3. R1 is
            // reused as the group index, starting at 0, while R14 keeps the first key.
            Scheduler.Cycles += CPUTiming.FetchCycles(33930688u, 9, true);
            // ldr r0,[r0,#0x28]
            ctx.R0 = Loads.Word(ctx.R0 + 0x28u);
            // mov r1,#0
            ctx.R1 = 0x0u;
            // ldr r0,[r0]
            ctx.R0 = Loads.Word(ctx.R0 + 0x0u);
            // str r0,[sp]
            Memory.Write32(ctx.R13 + 0x0u, ctx.R0);
            // orr r0,r3,r2,lsl #8
            ctx.R0 = ctx.R3 | Shifter.LSL(ctx.R2, 0x8u);
            // lsl r0,r0,#16
            ctx.R0 = Shifter.LSL(ctx.R0, 0x10u);
            // lsr r7,r0,#16
            ctx.R7 = Shifter.LSR(ctx.R0, 0x10u);
            // R7 is the low 16 bits of (R2 << 8) | R3; for R2 = 0x12 and R3 = 0x34 it is 0x1234.
            // The loop test runs first, so a count of 0 goes straight to the not-found result.
            Scheduler.Cycles += CPUTiming.JumpCycles(33930756u, true);
            goto L_0205BE04;
        // Outer body: the group pointer is array[R1] (index times 4). R5 is the group's record
        // base at +8, R6 is its record count at +4, and R4 starts at 1, so record 0 is never
        // compared.
        L_0205BDDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930688u, 3, true) + CPUTiming.FetchCycles(33930720u, 4, true);
            Recomp.NoteBlock(ctx, 33930714u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930714u);
            // lsl r2,r1,#2
            ctx.R2 = Shifter.LSL(ctx.R1, 0x2u);
            // mov r0,r12
            ctx.R0 = ctx.R12;
            // ldr r0,[r0,r2]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            // mov r4,#1
            ctx.R4 = 0x1u;
            // ldr r5,[r0,#8]
            ctx.R5 = Loads.Word(ctx.R0 + 0x8u);
            // ldr r6,[r0,#4]
            ctx.R6 = Loads.Word(ctx.R0 + 0x4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33930750u, true);
            goto L_0205BDFE;
        // Inner body: the record address is R5 + R4 * 0x50, so R4 = 2 gives R5 + 0xA0. Its
        // halfword at +4 is compared with the first key.
        L_0205BDE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930720u, 7, true);
            Recomp.NoteBlock(ctx, 33930728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930728u);
            // mov r0,#0x50
            ctx.R0 = 0x50u;
            // mul r0,r4,r0
            ctx.R0 = ctx.R4 * ctx.R0;
            // add r3,r5,r0
            ctx.R3 = ctx.R5 + ctx.R0;
            // ldrh r2,[r3,#4]
            ctx.R2 = Loads.Halfword(ctx.R3 + 0x4u);
            // mov r0,r14
            ctx.R0 = ctx.R14;
            // subs r0,r0,r2
            ctx.Z = ctx.R0 - ctx.R2 == 0u;
            // A first-key mismatch skips the second comparison and moves to the next record.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930748u, true);
                goto L_0205BDFC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930720u, 3, true);
            // ldrh r0,[r3,#6]
            ctx.R0 = Loads.Halfword(ctx.R3 + 0x6u);
            // subs r0,r7,r0
            ctx.Z = ctx.R7 - ctx.R0 == 0u;
            // When both keys match, R3 holds the record address and becomes R0 at L_0205BE0C.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930764u, true);
                goto L_0205BE0C;
            }
        L_0205BDFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930720u, 1, true);
            // add r4,r4,#1
            ctx.R4 += 0x1u;
        // This is an unsigned R4 < R6 test. With a record count of 0 or 1, no record in the group
        // is checked.
        L_0205BDFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930720u, 1, true) + CPUTiming.FetchCycles(33930752u, 1, true);
            // cmp r4,r6
            ctx.C = ctx.R4 >= ctx.R6;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930728u, true);
                goto L_0205BDE8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930752u, 1, true);
            // add r1,r1,#1
            ctx.R1 += 0x1u;
        // This is an unsigned test of the group index against the count stored at [sp].
        L_0205BE04:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930752u, 3, true);
            // ldr r0,[sp]
            ctx.R0 = Loads.Word(ctx.R13 + 0x0u);
            // cmp r1,r0
            ctx.C = ctx.R1 >= ctx.R0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930714u, true);
                goto L_0205BDDA;
            }
        // This is the not-found path, and also the path for a null array; the result is 0.
        L_0205BE0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930752u, 1, true);
            // mov r3,#0
            ctx.R3 = 0x0u;
        L_0205BE0C:
            do 
            {
                // R0 = R3 + 0 with flags. Adding zero always leaves C and V false, and Z is set
                // when no record was found.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33930752u, 2, true);
                uint op_a_0 = ctx.R3;
                uint op_b_0 = 0x0u;
                uint add_res_0 = op_a_0 + op_b_0;
                ctx.N = (int)add_res_0 < 0;
                ctx.Z = add_res_0 == 0;
                ctx.C = add_res_0 < op_a_0;
                ctx.V = (int)((op_a_0 ^ add_res_0) & (op_b_0 ^ add_res_0)) < 0;
                ctx.R0 = add_res_0;
                // ldmia sp,{r3-r7,r14}
                uint ldm_end_0 = ctx.R13;
                // The pop restores R3 to R7 and takes the link value as rt_0. Adding 24 to R13
                // balances the 0x18-byte push.
                uint ldm_addr_0 = ldm_end_0;
                ctx.R3 = Memory.Read32(ldm_addr_0);
                ctx.R4 = Memory.Read32(ldm_addr_0 + 4u);
                ctx.R5 = Memory.Read32(ldm_addr_0 + 8u);
                ctx.R6 = Memory.Read32(ldm_addr_0 + 12u);
                ctx.R7 = Memory.Read32(ldm_addr_0 + 16u);
                rt_0 = Memory.Read32(ldm_addr_0 + 20u);
                ctx.R14 = rt_0;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr_0, 6, false);
                ctx.R13 = ldm_end_0 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(rt_0, (rt_0 & 1u) != 0);
                // A target equal to the caller's return address ends the call normally through
                // L_return.
                if ((rt_0 & ~1u) == ret) goto L_return;
                _is = rt_0 & ~1u;
                // A popped target inside this function resumes at the label with that address. The
                // do-while repeats only for L_0205BE0C itself, and any other address breaks out.
                if (_is <= 0x0205BDFCu) {
                    switch (_is) {
                        case 0x0205BDDAu: goto L_0205BDDA;
                        case 0x0205BDE8u: goto L_0205BDE8;
                        case 0x0205BDFCu: goto L_0205BDFC;
                    }
                    break;
                }
                if (_is <= 0x0205BE04u) {
                    switch (_is) {
                        case 0x0205BDFEu: goto L_0205BDFE;
                        case 0x0205BE04u: goto L_0205BE04;
                    }
                    break;
                }
                if (_is == 0x0205BE0Au) goto L_0205BE0A;
            }
            while (_is == 0x0205BE0Cu);
            // A target inside the function body that matches no label throws JumpError. Other
            // targets are handed to IndirectJump, and TailJump receives the R14 read beforehand
            // and the entry ret.
            if ((rt_0 & ~1u) >= 0x0205BDBEu && (rt_0 & ~1u) < 0x0205BE10u) throw Recomp.JumpError("FUN_0205BDBC", 0x0205BE0Eu, rt_0);
            uint tr_rt_0 = ctx.R14;
            Recomp.IndirectJump(ctx, rt_0);
            Recomp.TailJump(ctx, tr_rt_0, ret);
        L_return:
            // restore Thumb bit from link register
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | Shifter.LSL(ctx.R14 & 0x1u, 5), 0xFF);
            return;
        }
        /// <summary>
        /// Inputs are R0, an index; R1, a pointer to the word that gets the flag; and R2, which
        /// selects the table. R0 ends as table base + index * 12.
        /// </summary>
        public static void FUN_0205BE10(RecompContext ctx)
        {
            // 33930768 is the entry address 0x0205BE10 in decimal.
            Recomp.NoteEntry(33930768u);
            uint ret = ctx.R14 & ~1u;
            uint rt_0;
            uint _is;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205BE26u)) goto L_0205BE26;
                if (Recomp.TakePendingResume(0x0205BE30u)) goto L_0205BE30;
                if (Recomp.TakePendingResume(0x0205BE32u)) goto L_0205BE32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930752u, 5, true);
            Recomp.NoteBlock(ctx, 33930768u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930768u);
            // sub sp,r13,#0x10
            ctx.R13 -= 0x10u;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Memory.Write32(ctx.R13 + 8u, ctx.R5);
            Memory.Write32(ctx.R13 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            // sub r3,r0,#1
            ctx.R3 = ctx.R0 - 0x1u;
            // mov r5,#1
            ctx.R5 = 0x1u;
            // cmp r3,#0xb
            ctx.Z = ctx.R3 == 0xBu;
            // This is an unsigned test of R3 = R0 - 1 above 11. It holds for R0 = 0, because R3
            // wraps to 0xFFFFFFFF, and for R0 > 12; both cases keep the flag at 1.
            ctx.C = ctx.R3 >= 0xBu;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930790u, true);
                goto L_0205BE26;
            }
            // The adds with zero copies R5 = 1 into R4, and only C is updated. R4 then becomes 1
            // << R3, where R3 is at most 11 here.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33930752u, 3, true) + CPUTiming.FetchCycles(33930784u, 2, true);
            uint op_a_1 = ctx.R5;
            uint op_b_1 = 0x0u;
            uint add_res_1 = op_a_1 + op_b_1;
            ctx.C = add_res_1 < op_a_1;
            ctx.R4 = add_res_1;
            // lsl r4,r4,r3
            ctx.R4 = Shifter.LSL(ctx.R4, ctx.R3 & 0xFFu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930812u);
            // mov r3,#0x805
            ctx.R3 = 0x805u;
            // tst r3,r4
            uint a0 = ctx.R3 & ctx.R4;
            // set Z
            ctx.Z = a0 == 0;
            // For R0 = 3, R4 = 4 and 4 & 0x805 = 4, so R5 becomes 0. For R0 = 2, R4 = 2 and the
            // AND is 0, so R5 stays 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930790u, true);
                goto L_0205BE26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930784u, 1, true);
            // mov r5,#0
            ctx.R5 = 0x0u;
        // Every path stores the flag to [R1] before choosing a table.
        L_0205BE26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930784u, 3, true);
            // str r5,[r1]
            Memory.Write32(ctx.R1, ctx.R5);
            // cmp r2,#0
            ctx.Z = ctx.R2 == 0u;
            // R2 = 0 selects 0x20E4AA0; any other value selects 0x20E4B60.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930800u, true);
                goto L_0205BE30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930784u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930816u);
            // ldr r2,=0x20e4b60
            ctx.R2 = 0x20E4B60u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33930802u, true);
            goto L_0205BE32;
        L_0205BE30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930784u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930820u);
            // ldr r2,=0x20e4aa0
            ctx.R2 = 0x20E4AA0u;
        L_0205BE32:
            do 
            {
                // R0 still holds the original index. For R0 = 3 and R2 = 0 the result is 0x20E4AA0
                // + 0x24 = 0x20E4AC4, and the 32-bit product and sum wrap.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33930784u, 4, true);
                // mov r1,#0xc
                ctx.R1 = 0xCu;
                // mul r1,r0,r1
                uint mul_res_0 = ctx.R0 * ctx.R1;
                ctx.R1 = mul_res_0;
                // add r0,r2,r1
                uint op_a_0 = ctx.R2;
                uint op_b_0 = ctx.R1;
                uint add_res_0 = op_a_0 + op_b_0;
                ctx.N = (int)add_res_0 < 0;
                ctx.Z = add_res_0 == 0;
                ctx.C = add_res_0 < op_a_0;
                ctx.V = (int)((op_a_0 ^ add_res_0) & (op_b_0 ^ add_res_0)) < 0;
                ctx.R0 = add_res_0;
                // ldmia sp,{r3-r5,r14}
                uint ldm_end_0 = ctx.R13;
                // The pop restores R3 to R5 and the link value, then raises R13 by 16 to match the
                // push.
                uint ldm_addr_0 = ldm_end_0;
                ctx.R3 = Memory.Read32(ldm_addr_0);
                ctx.R4 = Memory.Read32(ldm_addr_0 + 4u);
                ctx.R5 = Memory.Read32(ldm_addr_0 + 8u);
                rt_0 = Memory.Read32(ldm_addr_0 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr_0, 4, false);
                ctx.R13 = ldm_end_0 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(rt_0, (rt_0 & 1u) != 0);
                if ((rt_0 & ~1u) == ret) goto L_return;
                _is = rt_0 & ~1u;
                // A popped target equal to one of this function's labels resumes there. L_0205BE32
                // repeats the epilogue loop, and other addresses fall through to the range check.
                if (_is == 0x0205BE26u) goto L_0205BE26;
                else if (_is == 0x0205BE30u) goto L_0205BE30;
            }
            while (_is == 0x0205BE32u);
            // A target inside the body that no label matches throws JumpError; any other target
            // goes to IndirectJump and then TailJump.
            if ((rt_0 & ~1u) >= 0x0205BE12u && (rt_0 & ~1u) < 0x0205BE48u) throw Recomp.JumpError("FUN_0205BE10", 0x0205BE38u, rt_0);
            uint tr_rt_0 = ctx.R14;
            Recomp.IndirectJump(ctx, rt_0);
            Recomp.TailJump(ctx, tr_rt_0, ret);
        L_return:
            // restore Thumb bit from link register
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | Shifter.LSL(ctx.R14 & 0x1u, 5), 0xFF);
            return;
        }
    }
}
