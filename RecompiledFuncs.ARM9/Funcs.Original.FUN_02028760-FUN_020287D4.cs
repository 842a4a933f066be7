/*
 * Four routines run ARM9 code against a shared RecompContext register file, emulated memory and
 * the Scheduler cycle counter. FUN_02028760 fills a four-word record at r0 with r1, a result and
 * two zero words. The result is 0 unless the low two bits of a halfword in r2's object and of a
 * word in r1's object share a set bit; in that case it is the return value of a function pointer
 * reached through r1's first word. FUN_02028790 returns 0. FUN_02028794 walks a doubly linked list
 * of nodes, each with a signed key at +4 and links at +8 and +12, to find where node r1 belongs,
 * then passes that anchor to FUN_020287D4, which splices r1 in beside it. Each routine charges
 * cycles per block, services events when due, and ends by returning, jumping to an internal label,
 * or leaving through IndirectJump and TailJump.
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
        // ########################################################
        // recomp: FUN_02028760 @ 02028760 size=48
        public static void FUN_02028760(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2028760);
            // The entry return address with bit 0 cleared. Every exit compares its branch target
            // with this to recognise a plain return to the caller.
            uint r14_snap14 = ctx.R14 & ~1u;
            // When a resume is pending after an unwind, control jumps straight to the label for
            // the matching guest address, so execution continues mid-routine instead of from the
            // top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02028780)) goto L_2028780_after_call;
                if (Recomp.TakePendingResume(0x02028782)) goto L_2028782_call_site;
                if (Recomp.TakePendingResume(0x02028784)) goto L_2028784_ret_after_call;
            }
            // Charges fetch cycles for the first block of 11 instructions, then records the block
            // and services events once Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028760, 11, true);
            Recomp.NoteBlock(ctx, 0x02028760);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02028760);
            // Push r4 and r14 as two words below r13, with r4 at the lower address, then lower r13
            // by 8. The pop at exit reads them back from the same slots.
            uint r13_pre = ctx.R13;            // push/stmfd   r13!,{r4,r14}
            {
                uint r13_sub = r13_pre - 8;
                Memory.Write32(r13_sub + 0, ctx.R4);
                Memory.Write32(r13_sub + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_sub, 2, true);
                ctx.R13 = (r13_pre - 8);
            }
            // r4 keeps the record address for the rest of the routine, which frees r0 to carry the
            // result.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R2 + 8);
            // The record's first word gets r1 before the branch, so both paths store it.
            Memory.Write32(ctx.R4, ctx.R1);
            // A left shift by 30 and then a right shift by 30 on an unsigned value keep only bits
            // 0-1. For example, halfword 0x0006 gives r3 = 2.
            ctx.R0 = ctx.R0 << 30;
            ctx.R3 = ctx.R0 >> 30;
            // The same two-bit mask is applied to the word at r1+20. The test below is nonzero
            // only when both fields share a bit: 2 and 3 share bit 1, while 1 and 2 share none.
            ctx.R0 = Loads.Word(ctx.R1 + 20);
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 30;
            uint tst_tmp = ctx.R0 & ctx.R3;
            ctx.Z = tst_tmp == 0;
            // With no shared bit the call is skipped and the result becomes 0 at
            // L_2028782_call_site.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02028782, true);
                goto L_2028782_call_site;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028760, 5, true);
            // Sets up the call's arguments: r0 becomes r1's object and r1 becomes r2's object. The
            // adds with #0 copies r2 and sets the flags from it.
            ctx.R0 = ctx.R1;
            uint add_lhs = ctx.R2;
            uint add_rhs = 0;
            uint add_res = add_lhs + add_rhs;
            ctx.N = ((int)add_res < 0);
            ctx.Z = (add_res == 0);
            ctx.C = (add_res < add_lhs);
            ctx.V = ((int)(((add_lhs ^ add_res) & (add_rhs ^ add_res))) < 0);
            ctx.R1 = add_res;
            // The call target is the word at offset 12 of the table whose address is stored in the
            // first word of r0's object.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 12);
            uint bx_target = ctx.R2;
            // Bit 0 is set in the return address 0x2028781, so the callee returns in Thumb state
            // to L_2028780_after_call.
            ctx.R14 = 0x2028781;
            Scheduler.Cycles += CPUTiming.JumpCycles(bx_target, (bx_target & 1u) != 0u);
            ctx.R14 = 0x2028781;
            // LookupFunc maps the target address to a routine and runs it. The callee's r0 becomes
            // the value stored at r4+4.
            Recomp.LookupFunc(bx_target)(ctx);
            // If an unwind is in progress and cannot stop at this return point, the routine leaves
            // at once, before the record's last three words are written.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028780)) return;
        L_2028780_after_call: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028780, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02028784, true);
            goto L_2028784_ret_after_call;
        L_2028782_call_site: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028780, 1, true);
            // The result is zero when the two bit fields do not overlap.
            ctx.R0 = 0;
        L_2028784_ret_after_call: // st-scan
            while (true)
            {
                // The loop only lets a popped return address that equals this label re-enter the
                // common tail. Every other path returns or throws.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02028780, 6, true);
                // The record ends up as: +0 = r1, +4 = result, +8 = 0, +12 = 0.
                Memory.Write32(ctx.R4 + 4, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                // adds r0,r4,#0 returns the record's address in r0 and sets the flags from it.
                uint add1_lhs = ctx.R4;
                uint add1_rhs = 0;
                uint add1_res = add1_lhs + add1_rhs;
                ctx.N = ((int)add1_res < 0);
                ctx.Z = (add1_res == 0);
                ctx.C = (add1_res < add1_lhs);
                ctx.V = ((int)(((add1_lhs ^ add1_res) & (add1_rhs ^ add1_res))) < 0);
                ctx.R0 = add1_res;
                // Pop r4 and the saved return address from the two words pushed at entry, then
                // raise r13 by 8.
                uint r13_post = ctx.R13;               // pop/ldmfd   r13!,{r4,r14}
                uint r13_ldm = r13_post;
                {
                    uint r13_ld = r13_ldm;
                    ctx.R4 = Memory.Read32(r13_ld + 0);
                    uint loaded_r14 = Memory.Read32(r13_ld + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_ld, 2, false);
                    ctx.R13 = (r13_post + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(loaded_r14, (loaded_r14 & 1u) != 0u);
                    // A popped address equal to the one at entry is a plain return. Bit 5 of CPSR,
                    // the Thumb bit, is set from bit 0 of the popped address.
                    if (((loaded_r14 & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF); return; }
                    // A return address that lands inside this routine resumes at the matching
                    // label.
                    switch (loaded_r14 & ~1u)
                    {
                        case 0x02028780u: /* bx   r14 */ goto L_2028780_after_call;
                        case 0x02028782u: /* bx   r14 */ goto L_2028782_call_site;
                        case 0x02028784u: /* bx   r14 */ goto L_2028784_ret_after_call;
                    }
                    // One unsigned subtract-and-compare covers 0x02028762 through 0x0202878F. Any
                    // other address inside the routine has no label, so it raises a jump error
                    // instead of running.
                    if ((loaded_r14 & ~1u) - 0x02028762u < 46u) throw Recomp.JumpError("FUN_02028760", 0x0202878Eu, loaded_r14);
                    // For a target outside the routine, IndirectJump runs the code there and
                    // TailJump receives r14 from before that call plus the entry snapshot. The
                    // Thumb bit in CPSR is then taken from bit 0 of the target.
                    uint r14_before = ctx.R14;
                    Recomp.IndirectJump(ctx, loaded_r14);
                    Recomp.TailJump(ctx, r14_before, r14_snap14);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF);
                    return;
                }
            }
            // Not reached.
        }
        // ########################################################
        // recomp: FUN_02028790 @ 02028790 size=4
        public static void FUN_02028790(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2028790);
            uint r14_snap14 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028780, 2, true);
            Recomp.NoteBlock(ctx, 0x2028790);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2028790);
            // Returns 0 in r0. The flags follow a flag-setting move, so N is cleared and Z is set.
            ctx.R0 = 0;            // mov r0,#0
            ctx.N = ((int)ctx.R0 < 0);
            ctx.Z = (ctx.R0 == 0);
            {
                // Returns through bx r14. A target equal to the entry return address is a plain
                // return.
                uint bx_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bx_target, (bx_target & 1u) != 0u);
                if (((bx_target & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF); return; }
                // The range holds only 0x02028792-0x02028793, the halfword after the move. Since
                // there is no label there, such a target throws.
                if ((bx_target & ~1u) - 0x02028792u < 2u) throw Recomp.JumpError("FUN_02028790", 0x02028792u, bx_target);
                uint r14_before = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, r14_before, r14_snap14);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
        // ########################################################
        // recomp: FUN_02028794 @ 02028794 size=64
        public static void FUN_02028794(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2028794);
            uint r14_snap14 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each resume address is a block start or a return point after one of the three
                // calls to FUN_020287D4.
                if (Recomp.TakePendingResume(0x020287a0)) goto L_20287a0_next_node;
                if (Recomp.TakePendingResume(0x020287a2)) goto L_20287a2_scan_forward;
                if (Recomp.TakePendingResume(0x020287ae)) goto L_20287ae_insert_forward;
                if (Recomp.TakePendingResume(0x020287b2)) goto L_20287b2_ret_forward;
                if (Recomp.TakePendingResume(0x020287b4)) goto L_20287b4_check_backward;
                if (Recomp.TakePendingResume(0x020287ba)) goto L_20287ba_prev_node;
                if (Recomp.TakePendingResume(0x020287bc)) goto L_20287bc_scan_backward;
                if (Recomp.TakePendingResume(0x020287c8)) goto L_20287c8_insert_backward;
                if (Recomp.TakePendingResume(0x020287cc)) goto L_20287cc_ret_backward;
                if (Recomp.TakePendingResume(0x020287ce)) goto L_20287ce_insert_here;
                if (Recomp.TakePendingResume(0x020287d2)) goto L_20287d2_ret_here;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028780, 5, true);
            Recomp.NoteBlock(ctx, 0x02028794);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02028794);
            // Push r3 and r14. r3 is used as scratch below and is restored by whichever exit runs.
            uint r13_pre = ctx.R13;            // push/stmfd   r13!,{r3,r14}
            {
                uint r13_sub = r13_pre - 8;
                Memory.Write32(r13_sub + 0, ctx.R3);
                Memory.Write32(r13_sub + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_sub, 2, true);
                ctx.R13 = (r13_pre - 8);
            }
            // r3 holds the new node's signed key from r1+4, and r2 holds the start node's key from
            // r0+4.
            ctx.R3 = Loads.Word(ctx.R1 + 4);
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            // This compare sets N, Z and V. The test Z or N != V is signed "less than or equal".
            // For a start key of 10 with new key 4, the difference is 6, so the forward scan along
            // +8 runs. For new key 10 the keys are equal, so the backward check runs.
            uint cmp_lhs = ctx.R2;
            uint cmp_rhs = ctx.R3;
            uint cmp_res = cmp_lhs - cmp_rhs;
            ctx.N = ((int)cmp_res < 0);
            ctx.Z = (cmp_res == 0);
            ctx.V = ((int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_res))) < 0);
            if (((ctx.Z || ctx.N != ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287b4, true);
                goto L_20287b4_check_backward;
            }
            // The start key is greater than the new key, so the scan moves forward.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02028780, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020287a2, true);
            goto L_20287a2_scan_forward;
        L_20287a0_next_node: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 1, true);
            Recomp.NoteBlock(ctx, 0x20287a0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20287a0);
            // Advance r0 to the +8 neighbour read in the previous pass.
            ctx.R0 = ctx.R2;
        L_20287a2_scan_forward: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 3, true);
            // The first pass re-reads the start node's key. The scan stops at the first node whose
            // key is less than or equal to the new key, and that node becomes the anchor. For keys
            // 10, 7, 3 along +8 and new key 5, it stops on the node with key 3.
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            uint cmp1_lhs = ctx.R2;
            uint cmp1_rhs = ctx.R3;
            uint cmp1_res = cmp1_lhs - cmp1_rhs;
            ctx.N = ((int)cmp1_res < 0);
            ctx.Z = (cmp1_res == 0);
            ctx.C = (cmp1_lhs >= cmp1_rhs);
            ctx.V = ((int)(((cmp1_lhs ^ cmp1_rhs) & (cmp1_lhs ^ cmp1_res))) < 0);
            if (((ctx.Z || ctx.N != ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287ae, true);
                goto L_20287ae_insert_forward;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 3, true);
            // A nonzero link at +8 continues the scan. A null link ends it with r0 on the last
            // node, whose key is still greater than the new one, so FUN_020287D4 places the new
            // node on that node's +8 side.
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            uint cmp2_lhs = ctx.R2;
            uint cmp2_rhs = 0;
            uint cmp2_res = cmp2_lhs - cmp2_rhs;
            ctx.N = ((int)cmp2_res < 0);
            ctx.Z = (cmp2_res == 0);
            ctx.C = (cmp2_lhs >= cmp2_rhs);
            ctx.V = ((int)(((cmp2_lhs ^ cmp2_rhs) & (cmp2_lhs ^ cmp2_res))) < 0);
            if ((!ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287a0, true);
                goto L_20287a0_next_node;
            }
        L_20287ae_insert_forward: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020287d4, true);
            // Calls FUN_020287D4 with r0 as the anchor and r1 as the new node. The return address
            // has its Thumb bit set, and PushActiveCall and PopActiveCall bracket the call with
            // the return point 0x020287b2.
            ctx.R14 = 0x20287b3;
            Recomp.PushActiveCall(0x020287b2);
            Funcs.FUN_020287D4(ctx);
            Recomp.PopActiveCall();
            // On an unwind that cannot resume here, return without popping, as the other return
            // points also do.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020287b2)) return;
        L_20287b2_ret_forward: // st-scan
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020287a0, 1, true);
            {
                // All three insertion exits share this pop and dispatch. They differ only in the
                // address that JumpError reports. r0 still holds the anchor, because FUN_020287D4
                // leaves it unchanged.
                uint r13_post = ctx.R13;           // pop/ldmfd   r13!,{r3,r14}
                uint r13_ldm = r13_post;
                {
                    uint r13_ld = r13_ldm;
                    ctx.R3 = Memory.Read32(r13_ld + 0);
                    uint loaded_r14 = Memory.Read32(r13_ld + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_ld, 2, false);
                    ctx.R13 = (r13_post + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(loaded_r14, (loaded_r14 & 1u) != 0u);
                    if (((loaded_r14 & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF); return; }
                    switch (loaded_r14 & ~1u)
                    {
                        case 0x020287a0u: goto L_20287a0_next_node;
                        case 0x020287a2u: goto L_20287a2_scan_forward;
                        case 0x020287aeu: goto L_20287ae_insert_forward;
                        case 0x020287b4u: goto L_20287b4_check_backward;
                        case 0x020287bau: goto L_20287ba_prev_node;
                        case 0x020287bcu: goto L_20287bc_scan_backward;
                        case 0x020287c8u: goto L_20287c8_insert_backward;
                        case 0x020287ceu: goto L_20287ce_insert_here;
                    }
                    // The range covers 0x02028796 through 0x020287D3, the addresses after the
                    // first instruction in this routine.
                    if ((loaded_r14 & ~1u) - 0x02028796u < 62u) throw Recomp.JumpError("FUN_02028794", 0x020287b2u, loaded_r14);
                    uint r14_before = ctx.R14;
                    Recomp.IndirectJump(ctx, loaded_r14);
                    Recomp.TailJump(ctx, r14_before, r14_snap14);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF);
                    return;
                }
            }

        L_20287b4_check_backward: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 2, true);
            // This point is reached only when the start key is at most the new key, and r2 still
            // holds the start key. A signed "greater or equal" can then hold only when the keys
            // are equal, and in that case the node is inserted next to the start node without a
            // scan.
            uint reti_lhs = ctx.R2;
            uint reti_rhs = ctx.R3;
            uint reti_res = reti_lhs - reti_rhs;
            ctx.N = ((int)reti_res < 0);
            ctx.Z = (reti_res == 0);
            ctx.C = (reti_lhs >= reti_rhs);
            ctx.V = ((int)(((reti_lhs ^ reti_rhs) & (reti_lhs ^ reti_res))) < 0);
            if (((ctx.N == ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287ce, true);
                goto L_20287ce_insert_here;
            }
            // The start key is smaller than the new key, so the scan moves backward along +12.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020287bc, true);
            goto L_20287bc_scan_backward;
        L_20287ba_prev_node: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 1, true);
            Recomp.NoteBlock(ctx, 0x20287ba);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20287ba);
            ctx.R0 = ctx.R2;
        L_20287bc_scan_backward: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287a0, 2, true) + CPUTiming.FetchCycles(0x020287c0, 1, true);
            // The scan stops at the first node whose key is greater than or equal to the new key.
            // For keys 2, 6, 9 along +12 and new key 5, it stops on the node with key 6.
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            uint cmp3_lhs = ctx.R2;
            uint cmp3_rhs = ctx.R3;
            uint cmp3_res = cmp3_lhs - cmp3_rhs;
            ctx.N = ((int)cmp3_res < 0);
            ctx.Z = (cmp3_res == 0);
            ctx.C = (cmp3_lhs >= cmp3_rhs);
            ctx.V = ((int)(((cmp3_lhs ^ cmp3_rhs) & (cmp3_lhs ^ cmp3_res))) < 0);
            if (((ctx.N == ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287c8, true);
                goto L_20287c8_insert_backward;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287c0, 3, true);
            // A nonzero link at +12 continues the scan. A null link ends it with r0 on the last
            // node, whose key is still smaller, so the new node goes on that node's +12 side.
            ctx.R2 = Loads.Word(ctx.R0 + 12);
            uint cmp4_lhs = ctx.R2;
            uint cmp4_rhs = 0;
            uint cmp4_res = cmp4_lhs - cmp4_rhs;
            ctx.N = ((int)cmp4_res < 0);
            ctx.Z = (cmp4_res == 0);
            ctx.C = (cmp4_lhs >= cmp4_rhs);
            ctx.V = ((int)(((cmp4_lhs ^ cmp4_rhs) & (cmp4_lhs ^ cmp4_res))) < 0);
            if ((!ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287ba, true);
                goto L_20287ba_prev_node;
            }
        L_20287c8_insert_backward: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287c0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020287d4, true);
            // This is the same call as in the forward case, with return point 0x020287cc.
            ctx.R14 = 0x20287cd;
            Recomp.PushActiveCall(0x020287cc);
            Funcs.FUN_020287D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020287cc)) return;
        L_20287cc_ret_backward: // st-scan
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020287c0, 1, true);
            {
                uint r13_post = ctx.R13;           // pop/ldmfd   r13!,{r3,r14}
                uint r13_ldm = r13_post;
                {
                    uint r13_ld = r13_ldm;
                    ctx.R3 = Memory.Read32(r13_ld + 0);
                    uint loaded_r14 = Memory.Read32(r13_ld + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_ld, 2, false);
                    ctx.R13 = (r13_post + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(loaded_r14, (loaded_r14 & 1u) != 0u);
                    if (((loaded_r14 & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF); return; }
                    switch (loaded_r14 & ~1u)
                    {
                        case 0x020287a0u: goto L_20287a0_next_node;
                        case 0x020287a2u: goto L_20287a2_scan_forward;
                        case 0x020287aeu: goto L_20287ae_insert_forward;
                        case 0x020287b4u: goto L_20287b4_check_backward;
                        case 0x020287bau: goto L_20287ba_prev_node;
                        case 0x020287bcu: goto L_20287bc_scan_backward;
                        case 0x020287c8u: goto L_20287c8_insert_backward;
                        case 0x020287ceu: goto L_20287ce_insert_here;
                    }
                    if ((loaded_r14 & ~1u) - 0x02028796u < 62u) throw Recomp.JumpError("FUN_02028794", 0x020287ccu, loaded_r14);
                    uint r14_before = ctx.R14;
                    Recomp.IndirectJump(ctx, loaded_r14);
                    Recomp.TailJump(ctx, r14_before, r14_snap14);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF);
                    return;
                }
            }

        L_20287ce_insert_here: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287c0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020287d4, true);
            // The start node is the anchor here. Because the keys are equal, FUN_020287D4 puts the
            // new node on the start node's +12 side.
            ctx.R14 = 0x20287d3;
            Recomp.PushActiveCall(0x020287d2);
            Funcs.FUN_020287D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020287d2)) return;
        L_20287d2_ret_here: // st-scan
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020287c0, 1, true);
            {
                uint r13_post = ctx.R13;           // pop/ldmfd   r13!,{r3,r14}
                uint r13_ldm = r13_post;
                {
                    uint r13_ld = r13_ldm;
                    ctx.R3 = Memory.Read32(r13_ld + 0);
                    uint loaded_r14 = Memory.Read32(r13_ld + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_ld, 2, false);
                    ctx.R13 = (r13_post + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(loaded_r14, (loaded_r14 & 1u) != 0u);
                    if (((loaded_r14 & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF); return; }
                    switch (loaded_r14 & ~1u)
                    {
                        case 0x020287a0u: goto L_20287a0_next_node;
                        case 0x020287a2u: goto L_20287a2_scan_forward;
                        case 0x020287aeu: goto L_20287ae_insert_forward;
                        case 0x020287b4u: goto L_20287b4_check_backward;
                        case 0x020287bau: goto L_20287ba_prev_node;
                        case 0x020287bcu: goto L_20287bc_scan_backward;
                        case 0x020287c8u: goto L_20287c8_insert_backward;
                        case 0x020287ceu: goto L_20287ce_insert_here;
                    }
                    if ((loaded_r14 & ~1u) - 0x02028796u < 62u) throw Recomp.JumpError("FUN_02028794", 0x020287d2u, loaded_r14);
                    uint r14_before = ctx.R14;
                    Recomp.IndirectJump(ctx, loaded_r14);
                    Recomp.TailJump(ctx, r14_before, r14_snap14);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((loaded_r14 & 1u) << 5), 0xFF);
                }
            }
        }
        // ########################################################
        // recomp: FUN_020287D4 @ 020287D4 size=44
        public static void FUN_020287D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20287d4);
            uint r14_snap14 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020287e8)) goto L_20287e8_link_next;
                if (Recomp.TakePendingResume(0x020287ee)) goto L_20287ee_insert_prev;
                if (Recomp.TakePendingResume(0x020287fa)) goto L_20287fa_link_prev;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287c0, 4, true);
            Recomp.NoteBlock(ctx, 0x20287d4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20287d4);
            // r3 holds the new node's key and r2 holds the anchor's key. A signed new key greater
            // than or equal to the anchor key splices the new node onto the anchor's +12 side, so
            // equal keys go there. A smaller new key splices it onto the +8 side.
            ctx.R3 = Loads.Word(ctx.R1 + 4);
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            uint cmp_lhs = ctx.R3;
            uint cmp_rhs = ctx.R2;
            uint cmp_res = cmp_lhs - cmp_rhs;
            ctx.N = ((int)cmp_res < 0);
            ctx.V = ((int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_res))) < 0);
            if (((ctx.N == ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287ee, true);
                goto L_20287ee_insert_prev;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287c0, 2, true) + CPUTiming.FetchCycles(0x020287e0, 3, true);
            // For the +8 side, the new node's +8 link takes over the anchor's old +8 neighbour.
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            Memory.Write32(ctx.R1 + 8, ctx.R2);
            // If that neighbour exists, its +12 link is pointed back at the new node so both
            // directions agree. A null neighbour means the anchor was the end of the list on that
            // side.
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            uint cmp1_lhs = ctx.R2;
            uint cmp1_rhs = 0;
            uint cmp1_res = cmp1_lhs - cmp1_rhs;
            ctx.N = ((int)cmp1_res < 0);
            ctx.Z = (cmp1_res == 0);
            ctx.C = (cmp1_lhs >= cmp1_rhs);
            ctx.V = ((int)(((cmp1_lhs ^ cmp1_rhs) & (cmp1_lhs ^ cmp1_res))) < 0);
            if (((ctx.Z)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287e8, true);
                goto L_20287e8_link_next;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287e0, 1, true);
            Memory.Write32(ctx.R2 + 12, ctx.R1);
        L_20287e8_link_next: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287e0, 3, true);
            // These writes complete the splice. For anchor A with A.+8 = B, inserting N yields
            // N.+8 = B, B.+12 = N, A.+8 = N and N.+12 = A.
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Memory.Write32(ctx.R1 + 12, ctx.R0);
            {
                // Returns through bx r14 with r0 and r1 unchanged. A target inside the routine
                // jumps to its label.
                uint bx_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(bx_target, (bx_target & 1u) != 0u);
                if (((bx_target & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF); return; }
                switch (bx_target & ~1u)
                {
                    case 0x020287e8u: goto L_20287e8_link_next;
                    case 0x020287eeu: goto L_20287ee_insert_prev;
                    case 0x020287fau: goto L_20287fa_link_prev;
                }
                // The range covers 0x020287d6 through 0x020287FF. A target in it without a label
                // raises a jump error.
                if ((bx_target & ~1u) - 0x020287d6u < 42u) throw Recomp.JumpError("FUN_020287D4", 0x020287ecu, bx_target);
                uint r14_before = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, r14_before, r14_snap14);
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Not reached.
        L_20287ee_insert_prev: // st-scan
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287e0, 5, true);
            // This mirrors the +8 case. The new node's +12 link takes over the anchor's old +12
            // neighbour, and that neighbour's +8 link, if present, is pointed back at the new
            // node.
            ctx.R2 = Loads.Word(ctx.R0 + 12);
            Memory.Write32(ctx.R1 + 12, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0 + 12);
            uint cmp2_lhs = ctx.R2;
            uint cmp2_rhs = 0;
            uint cmp2_res = cmp2_lhs - cmp2_rhs;
            ctx.N = ((int)cmp2_res < 0);
            ctx.Z = (cmp2_res == 0);
            ctx.C = (cmp2_lhs >= cmp2_rhs);
            ctx.V = ((int)(((cmp2_lhs ^ cmp2_rhs) & (cmp2_lhs ^ cmp2_res))) < 0);
            if (((ctx.Z)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020287fa, true);
                goto L_20287fa_link_prev;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020287e0, 1, true);
            Memory.Write32(ctx.R2 + 8, ctx.R1);
        L_20287fa_link_prev: // st-scan
            uint link_target;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020287e0, 3, true);
                // The anchor's +12 link becomes the new node and the new node's +8 link becomes
                // the anchor. The loop repeats these writes only when the return target is this
                // label itself.
                Memory.Write32(ctx.R0 + 12, ctx.R1);
                Memory.Write32(ctx.R1 + 8, ctx.R0);
                link_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(link_target, (link_target & 1u) != 0u);
                if (((link_target & ~1u) == r14_snap14)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF); return; }
                switch (link_target & ~1u)
                {
                    case 0x020287e8u: goto L_20287e8_link_next;
                    case 0x020287eeu: goto L_20287ee_insert_prev;
                }
            } while (((link_target & ~1u) == 0x020287fau));
            if ((link_target & ~1u) - 0x020287d6u < 42u) throw Recomp.JumpError("FUN_020287D4", 0x020287feu, link_target);
            // A target outside the routine leaves through IndirectJump and TailJump. The Thumb bit
            // in CPSR is then set from bit 0 of r14.
            uint r14_tail = ctx.R14;
            Recomp.IndirectJump(ctx, link_target);
            Recomp.TailJump(ctx, r14_tail, r14_snap14);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // ########################################################
    }
}
