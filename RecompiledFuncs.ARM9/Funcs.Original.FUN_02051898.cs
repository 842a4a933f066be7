/*
 * Runs a paged pick list on the guest's ARM9 state. It clears 19 slot pointers in its frame, asks
 * FUN_0205CA40 for a group choice, then scans 10-byte table entries, keeping those whose byte +8
 * does not exceed halfword +16 of a 112-byte record. It shows the kept entries nine rows per page
 * through the object returned by FUN_020B4BDC. An input loop reads bits of the halfword at
 * 34771354 to step pages, pick a row or cancel. A pick that passes three FUN_02075CCC checks runs
 * a fixed closing sequence and then redraws; a cancel frees the slots and asks for the group
 * again; a negative group or a failed setup call frees the slots and returns. Values that must
 * outlive calls are kept in R4 to R7 or in frame words, which is what lets the resume list at the
 * top re-enter any labelled return point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs pass through ctx. R13 and R14 give the stack and the caller's
        /// return point, and R0 to R2 carry the caller's arguments. An ordinary return restores R4
        /// to R7 and R13 from the push area. R0 to R3 and the flags are left as the last callee or
        /// step set them. Guest memory below the caller's sp is overwritten for the 488-byte frame.
        /// </summary>
        public static void FUN_02051898(RecompContext ctx)
        {
            // 33888408 is the decimal form of 0x02051898, the address in the routine's name. The
            // same value is later given to NoteBlock and HandleEvents for the first block, so one
            // address identifies this entry throughout.
            Recomp.NoteEntry(33888408);
            // Caller's return address with the Thumb bit cleared. It is taken before anything else
            // so the epilogue can tell an ordinary return from a redirected one.
            uint up = ctx.R14 & ~(uint)1;
            // Resume after an interruption. Each address below is either a loop head or the label
            // right after a call, and the first one TakePendingResume claims is jumped to
            // directly. No setup code runs again. This works because every value needed across
            // labels lives in ctx registers or in guest memory at sp+N, never in a C# local; up is
            // set before this point.
            if (Recomp.HasPendingResume)
            {
                // Each constant is the decimal form of the hex address in its label; for example,
                // 33888448 is 0x020518C0. The tests run in ascending address order and stop at the
                // first true result, so at most one label is entered per resume. When no test
                // succeeds, execution falls through to the ordinary prologue below, as if no
                // resume were pending.
                if (Recomp.TakePendingResume(33888448)) goto l_020518C0;
                else if (Recomp.TakePendingResume(33888476)) goto l_020518DC;
                else if (Recomp.TakePendingResume(33888490)) goto l_020518EA;
                else if (Recomp.TakePendingResume(33888496)) goto l_020518F0;
                else if (Recomp.TakePendingResume(33888500)) goto l_020518F4;
                else if (Recomp.TakePendingResume(33888510)) goto l_020518FE;
                else if (Recomp.TakePendingResume(33888520)) goto l_02051908;
                else if (Recomp.TakePendingResume(33888528)) goto l_02051910;
                else if (Recomp.TakePendingResume(33888534)) goto l_02051916;
                else if (Recomp.TakePendingResume(33888556)) goto l_0205192C;
                else if (Recomp.TakePendingResume(33888560)) goto l_02051930;
                else if (Recomp.TakePendingResume(33888568)) goto l_02051938;
                else if (Recomp.TakePendingResume(33888598)) goto l_02051956;
                else if (Recomp.TakePendingResume(33888604)) goto l_0205195C;
                else if (Recomp.TakePendingResume(33888628)) goto l_02051974;
                else if (Recomp.TakePendingResume(33888630)) goto l_02051976;
                else if (Recomp.TakePendingResume(33888642)) goto l_02051982;
                else if (Recomp.TakePendingResume(33888646)) goto l_02051986;
                else if (Recomp.TakePendingResume(33888648)) goto l_02051988;
                else if (Recomp.TakePendingResume(33888652)) goto l_0205198C;
                else if (Recomp.TakePendingResume(33888662)) goto l_02051996;
                else if (Recomp.TakePendingResume(33888672)) goto l_020519A0;
                else if (Recomp.TakePendingResume(33888684)) goto l_020519AC;
                else if (Recomp.TakePendingResume(33888690)) goto l_020519B2;
                else if (Recomp.TakePendingResume(33888694)) goto l_020519B6;
                else if (Recomp.TakePendingResume(33888702)) goto l_020519BE;
                else if (Recomp.TakePendingResume(33888710)) goto l_020519C6;
                else if (Recomp.TakePendingResume(33888712)) goto l_020519C8;
                else if (Recomp.TakePendingResume(33888722)) goto l_020519D2;
                else if (Recomp.TakePendingResume(33888826)) goto l_02051A3A;
                else if (Recomp.TakePendingResume(33888836)) goto l_02051A44;
                else if (Recomp.TakePendingResume(33888840)) goto l_02051A48;
                else if (Recomp.TakePendingResume(33888846)) goto l_02051A4E;
                else if (Recomp.TakePendingResume(33888858)) goto l_02051A5A;
                else if (Recomp.TakePendingResume(33888860)) goto l_02051A5C;
                else if (Recomp.TakePendingResume(33888906)) goto l_02051A8A;
                else if (Recomp.TakePendingResume(33888912)) goto l_02051A90;
                else if (Recomp.TakePendingResume(33888948)) goto l_02051AB4;
                else if (Recomp.TakePendingResume(33888958)) goto l_02051ABE;
                else if (Recomp.TakePendingResume(33888976)) goto l_02051AD0;
                else if (Recomp.TakePendingResume(33888990)) goto l_02051ADE;
                else if (Recomp.TakePendingResume(33889002)) goto l_02051AEA;
                else if (Recomp.TakePendingResume(33889018)) goto l_02051AFA;
                else if (Recomp.TakePendingResume(33889044)) goto l_02051B14;
                else if (Recomp.TakePendingResume(33889060)) goto l_02051B24;
                else if (Recomp.TakePendingResume(33889064)) goto l_02051B28;
                else if (Recomp.TakePendingResume(33889072)) goto l_02051B30;
                else if (Recomp.TakePendingResume(33889086)) goto l_02051B3E;
                else if (Recomp.TakePendingResume(33889100)) goto l_02051B4C;
                else if (Recomp.TakePendingResume(33889108)) goto l_02051B54;
                else if (Recomp.TakePendingResume(33889112)) goto l_02051B58;
                else if (Recomp.TakePendingResume(33889114)) goto l_02051B5A;
                else if (Recomp.TakePendingResume(33889118)) goto l_02051B5E;
                else if (Recomp.TakePendingResume(33889168)) goto l_02051B90;
                else if (Recomp.TakePendingResume(33889188)) goto l_02051BA4;
                else if (Recomp.TakePendingResume(33889190)) goto l_02051BA6;
                else if (Recomp.TakePendingResume(33889204)) goto l_02051BB4;
                else if (Recomp.TakePendingResume(33889308)) goto l_02051C1C;
                else if (Recomp.TakePendingResume(33889318)) goto l_02051C26;
                else if (Recomp.TakePendingResume(33889336)) goto l_02051C38;
                else if (Recomp.TakePendingResume(33889354)) goto l_02051C4A;
                else if (Recomp.TakePendingResume(33889358)) goto l_02051C4E;
                else if (Recomp.TakePendingResume(33889394)) goto l_02051C72;
                else if (Recomp.TakePendingResume(33889410)) goto l_02051C82;
                else if (Recomp.TakePendingResume(33889424)) goto l_02051C90;
                else if (Recomp.TakePendingResume(33889438)) goto l_02051C9E;
                else if (Recomp.TakePendingResume(33889498)) goto l_02051CDA;
                else if (Recomp.TakePendingResume(33889514)) goto l_02051CEA;
                else if (Recomp.TakePendingResume(33889530)) goto l_02051CFA;
                else if (Recomp.TakePendingResume(33889550)) goto l_02051D0E;
                else if (Recomp.TakePendingResume(33889552)) goto l_02051D10;
                else if (Recomp.TakePendingResume(33889568)) goto l_02051D20;
                else if (Recomp.TakePendingResume(33889576)) goto l_02051D28;
                else if (Recomp.TakePendingResume(33889580)) goto l_02051D2C;
                else if (Recomp.TakePendingResume(33889596)) goto l_02051D3C;
                else if (Recomp.TakePendingResume(33889604)) goto l_02051D44;
                else if (Recomp.TakePendingResume(33889618)) goto l_02051D52;
                else if (Recomp.TakePendingResume(33889646)) goto l_02051D6E;
                else if (Recomp.TakePendingResume(33889648)) goto l_02051D70;
                else if (Recomp.TakePendingResume(33889692)) goto l_02051D9C;
                else if (Recomp.TakePendingResume(33889698)) goto l_02051DA2;
                else if (Recomp.TakePendingResume(33889706)) goto l_02051DAA;
                else if (Recomp.TakePendingResume(33889720)) goto l_02051DB8;
                else if (Recomp.TakePendingResume(33889728)) goto l_02051DC0;
                else if (Recomp.TakePendingResume(33889738)) goto l_02051DCA;
                else if (Recomp.TakePendingResume(33889756)) goto l_02051DDC;
                else if (Recomp.TakePendingResume(33889758)) goto l_02051DDE;
                else if (Recomp.TakePendingResume(33889760)) goto l_02051DE0;
                else if (Recomp.TakePendingResume(33889768)) goto l_02051DE8;
                else if (Recomp.TakePendingResume(33889774)) goto l_02051DEE;
                else if (Recomp.TakePendingResume(33889782)) goto l_02051DF6;
                else if (Recomp.TakePendingResume(33889790)) goto l_02051DFE;
                else if (Recomp.TakePendingResume(33889802)) goto l_02051E0A;
                else if (Recomp.TakePendingResume(33889818)) goto l_02051E1A;
                else if (Recomp.TakePendingResume(33889830)) goto l_02051E26;
                else if (Recomp.TakePendingResume(33889832)) goto l_02051E28;
                else if (Recomp.TakePendingResume(33889882)) goto l_02051E5A;
                else if (Recomp.TakePendingResume(33889886)) goto l_02051E5E;
                else if (Recomp.TakePendingResume(33889902)) goto l_02051E6E;
                else if (Recomp.TakePendingResume(33889924)) goto l_02051E84;
                else if (Recomp.TakePendingResume(33889960)) goto l_02051EA8;
                else if (Recomp.TakePendingResume(33889964)) goto l_02051EAC;
                else if (Recomp.TakePendingResume(33889980)) goto l_02051EBC;
                else if (Recomp.TakePendingResume(33889982)) goto l_02051EBE;
                else if (Recomp.TakePendingResume(33889986)) goto l_02051EC2;
                else if (Recomp.TakePendingResume(33889994)) goto l_02051ECA;
                else if (Recomp.TakePendingResume(33890002)) goto l_02051ED2;
                else if (Recomp.TakePendingResume(33890010)) goto l_02051EDA;
                else if (Recomp.TakePendingResume(33890014)) goto l_02051EDE;
                else if (Recomp.TakePendingResume(33890048)) goto l_02051F00;
                else if (Recomp.TakePendingResume(33890062)) goto l_02051F0E;
                else if (Recomp.TakePendingResume(33890082)) goto l_02051F22;
                else if (Recomp.TakePendingResume(33890092)) goto l_02051F2C;
                else if (Recomp.TakePendingResume(33890106)) goto l_02051F3A;
                else if (Recomp.TakePendingResume(33890124)) goto l_02051F4C;
                else if (Recomp.TakePendingResume(33890134)) goto l_02051F56;
                else if (Recomp.TakePendingResume(33890192)) goto l_02051F90;
                else if (Recomp.TakePendingResume(33890204)) goto l_02051F9C;
                else if (Recomp.TakePendingResume(33890206)) goto l_02051F9E;
                else if (Recomp.TakePendingResume(33890210)) goto l_02051FA2;
                else if (Recomp.TakePendingResume(33890222)) goto l_02051FAE;
                else if (Recomp.TakePendingResume(33890224)) goto l_02051FB0;
                else if (Recomp.TakePendingResume(33890230)) goto l_02051FB6;
                else if (Recomp.TakePendingResume(33890242)) goto l_02051FC2;
                else if (Recomp.TakePendingResume(33890244)) goto l_02051FC4;
                else if (Recomp.TakePendingResume(33890246)) goto l_02051FC6;
                else if (Recomp.TakePendingResume(33890268)) goto l_02051FDC;
                else if (Recomp.TakePendingResume(33890270)) goto l_02051FDE;
                else if (Recomp.TakePendingResume(33890276)) goto l_02051FE4;
                else if (Recomp.TakePendingResume(33890288)) goto l_02051FF0;
                else if (Recomp.TakePendingResume(33890290)) goto l_02051FF2;
                else if (Recomp.TakePendingResume(33890308)) goto l_02052004;
                else if (Recomp.TakePendingResume(33890324)) goto l_02052014;
                else if (Recomp.TakePendingResume(33890336)) goto l_02052020;
                else if (Recomp.TakePendingResume(33890340)) goto l_02052024;
            }
            // Each block charges its fetch cost up front. The cost is split by 32-byte address
            // spans, here 33888384 and 33888416, with the extra 1 on top.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33888384, 4, true) + CPUTiming.FetchCycles(33888416, 16, true);
            // The first block is named by the entry address. That matches the value NoteEntry just
            // received and the address given to HandleEvents on the next check.
            Recomp.NoteBlock(ctx, 33888408);
            // Pending scheduler events are run before the block's work once the cycle count
            // reaches NextEvent. These checks sit at blocks that later code branches back to, so
            // no loop can run past an event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                // HandleEvents receives the block address and ctx, so any events that fall due
                // here run before the push has written anything to the stack.
                Recomp.HandleEvents(ctx, 33888408);
            }
            // Copy of sp taken before the push. The new stack pointer is computed from this copy
            // and stored to ctx.R13 only after all five stores, so every store addresses the area
            // just below the caller's sp.
            uint r13 = ctx.R13;
            // r13_1 is the lowest address of the push area, 20 bytes under the caller's sp. The
            // epilogue reads from the same address once the 468-byte locals are released.
            uint r13_1 = r13 - 0x14;
            // push {r4-r7, lr}: five words at sp-20, lowest register at the lowest address. R14
            // ends up at offset 16, the word the epilogue pops as ret.
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4, ctx.R5);
            Memory.Write32(r13_1 + 8, ctx.R6);
            Memory.Write32(r13_1 + 12, ctx.R7);
            // R14 is stored with bit 0 as received. The epilogue reads this word back as ret and
            // uses its bit 0 both for the return jump cost and to set the Thumb flag.
            Memory.Write32(r13_1 + 16, ctx.R14);
            // SequentialSaving takes back the discount for the five stores being consecutive,
            // after the full cost was charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 5, true);
            // ctx.R13 drops by 20 only after the stores, which is the order a push has in the
            // guest. Every frame offset used later is relative to the sp after the further
            // 468-byte drop on the next line.
            ctx.R13 = (r13 - 0x14);
            // 0x1d4 = 468 bytes of locals; together with the 20 pushed bytes the frame is 488
            // bytes. Layout: sp+0 fifth call argument; sp+4/8/12 incoming R0/R1/R2; sp+16 flag
            // from the first FUN_020185E8 call; sp+20 release bound; sp+24 record pointer; sp+28
            // group choice; sp+32 counter of the 100-pass loop; sp+36 table entry during the
            // build; sp+40 page last drawn; sp+44 word picked by the choice; sp+48 value for the
            // result step; sp+52 row last drawn; sp+56 16-bit page base; sp+60 address of the page
            // halfword; sp+64 threshold; sp+68 to sp+104 block offsets; sp+108 record pointer
            // passed by address; sp+112/116 two words; sp+120 12-byte copy; sp+132 buffer; sp+148
            // to sp+223 the 19 slot pointers; sp+224 buffer for FUN_02075018.
            ctx.R13 = (ctx.R13 - 0x1d4);
            // ReadWordCycles charges the literal load from 33889240. The constant itself is
            // assigned directly on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889240);
            // R5 holds the source address of the 12-byte copy. It then advances to the third word
            // of that source before it is reused as the scan index.
            ctx.R5 = 34591232;
            // Incoming R0, R1, R2 are kept at sp+4, sp+8, sp+12. R0 selects the 112-byte record,
            // and all three are passed again to FUN_0207C2C0 and FUN_0207C294.
            Memory.Write32((ctx.R13 + 12), ctx.R2);
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            Memory.Write32((ctx.R13 + 8), ctx.R1);
            // r13_2 and addr both name the copy source held in R5. Both words are read from addr
            // before R5 is written back to source+8, which matches a load-multiple with base
            // writeback.
            uint r13_2 = ctx.R5;
            uint addr = r13_2;
            // Copies 12 bytes from 34591232 to sp+120, two words by load-multiple and then the
            // third. FUN_0205CA40 receives this copy in R0.
            ctx.R0 = Memory.Read32(addr);
            ctx.R1 = Memory.Read32(addr + 4);
            // The two consecutive loads get the sequential discount. The last argument is false
            // here and in the epilogue pop, and true for the stores of the push and of the copy,
            // so it follows the direction of the transfer.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            // R5 is written back to source+8, the address of the third word, which is fetched with
            // a separate load below.
            ctx.R5 = (r13_2 + 8);
            // R4 becomes the destination sp+120. Like R5, it is later advanced past the two words
            // to sp+128, where the third word is stored.
            ctx.R4 = (ctx.R13 + 120);
            uint r13_3 = ctx.R4;
            uint r13_4 = r13_3;
            Memory.Write32(r13_4, ctx.R0);
            Memory.Write32(r13_4 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 2, true);
            ctx.R4 = (r13_3 + 8);
            // Third word of the copy, loaded through R5 (source+8) and stored through R4 (sp+128).
            // That completes the 12 bytes from sp+120 to sp+131.
            ctx.R0 = Loads.Word(ctx.R5);
            // R2 = 0 has three uses: the word stored at sp+144, the starting index of the clearing
            // loop, and, once copied to R1, the value that loop stores.
            ctx.R2 = 0;
            Memory.Write32((ctx.R4), ctx.R0);
            // This charges the literal-pool read for 34483736. A Thumb move immediate holds only 0
            // to 255, so larger constants such as this one are loaded from the pool and the read
            // cost is charged on its own.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889244);
            ctx.R0 = 34483736;
            // sp+144 is cleared. It lies inside the 16 bytes that start at the sp+132 buffer, just
            // below the first slot pointer at sp+148.
            Memory.Write32((ctx.R13 + 144), ctx.R2);
            // Two words from 34483736+40 and +44 go to sp+112 and sp+116, and the group choice
            // later indexes this pair.
            ctx.R1 = Loads.Word((ctx.R0 + 40));
            ctx.R0 = Loads.Word((ctx.R0 + 44));
            Memory.Write32((ctx.R13 + 112), ctx.R1);
            // R3 points at the 19-slot table at sp+148. R1 = R2 = 0 for the clearing loop.
            ctx.R3 = (ctx.R13 + 148);
            Memory.Write32((ctx.R13 + 116), ctx.R0);
            // R1 copies R2, so the clearing loop stores zero. R3 keeps the table base sp+148 for
            // the whole loop.
            ctx.R1 = ctx.R2;
        l_020518C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888448, 5, true);
            // The clearing loop head is a backward branch target, so NoteBlock and the event check
            // run on each of its 19 passes.
            Recomp.NoteBlock(ctx, 33888448);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888448);
            }
            // Clears slots 0 to 18. The release loops call FUN_0205211C only for non-zero slots,
            // so every slot has to start at zero.
            ctx.R0 = (ctx.R2 << 2);
            // R2 is incremented before the store, but the store uses R0, computed from the old
            // value. Pass k therefore clears slot k at byte offset 4k, and R2 leaves the loop at
            // 19.
            ctx.R2 = (ctx.R2 + 1);
            Memory.Write32((ctx.R3 + ctx.R0), ctx.R1);
            uint rd = ctx.R2;
            uint op2 = 19;
            uint alu_out = rd - op2;
            ctx.N = ((int)alu_out < 0);
            // V is set for R2 - 19 when the operands differ in sign and the result's sign differs
            // from R2. N != V is the signed less-than test used in every loop here, so this loop
            // ends once R2 reaches 19.
            ctx.V = ((int)((rd ^ op2) & (rd ^ alu_out)) < 0);
            if ((ctx.N != ctx.V)) {
                // A taken backward branch charges the jump cost. Control then returns to the loop
                // head, which charges that block's fetch again.
                Scheduler.Cycles += CPUTiming.JumpCycles(33888448, true);
                goto l_020518C0;
            }
            // Fall-through fetch cost for the next nine instructions, charged once after the
            // clearing loop ends.
            Scheduler.Cycles += CPUTiming.FetchCycles(33888448, 9, true);
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            ctx.R1 = 112;
            // R0 from sp+4 is multiplied by the record size 112. R0 = 0 selects the base 35261388
            // itself, and R0 = 3 selects 35261724.
            uint imm = ctx.R0 * ctx.R1;
            ctx.R1 = imm;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889248);
            ctx.R0 = 35261388;
            uint rn = ctx.R0;
            uint rs = ctx.R1;
            // Record for argument R0 is 35261388 + R0*112; R0 = 2 gives 35261612.
            uint alu_out_01 = rn + rs;
            ctx.C = alu_out_01 < rn;
            ctx.V = ((int)((rn ^ alu_out_01) & (rs ^ alu_out_01)) < 0);
            ctx.R0 = alu_out_01;
            // The record pointer is kept in the frame because R0 is reused at once. Later code
            // reads halfword +16 and byte +13 through it and passes it to FUN_02025A28 with 13.
            Memory.Write32((ctx.R13 + 24), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889252);
            ctx.R0 = 34495348;
            // The word stored at address 34495348, not the address itself, becomes the release
            // bound kept in sp+20.
            ctx.R0 = Loads.Word(ctx.R0);
            // sp+20 = word at 34495348. Both release loops stop at this count.
            Memory.Write32((ctx.R13 + 20), ctx.R0);
        l_020518DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888448, 2, true) + CPUTiming.FetchCycles(33888480, 5, true);
            // This NoteBlock marks the restart point. It is reached from the setup above and by a
            // backward jump from the end of the cancel release loop.
            Recomp.NoteBlock(ctx, 33888476);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888476);
            }
            // Restart point. After a cancel the routine comes back here, asks for the group again
            // and rebuilds the list.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889256);
            // Base 34590188, whose halfword +2 is written at the start, around the scan, in the
            // closing sequence and before leaving.
            ctx.R0 = 34590188;
            // R4 also counts the slots filled so far. Starting it at 0 means a rebuilt list
            // overwrites slots from the front.
            ctx.R4 = 0;
            // The halfword at 34590188+2 is 0 while the menu runs. It is set to 1 before the
            // 100-pass wait ends and before the routine leaves.
            Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R4));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889260);
            // Second argument for FUN_02025A28, loaded from the literal pool. The first argument
            // is the 0 set just after.
            ctx.R1 = 34598630;
            // alu_out_02 models a flag-setting move of 0 into R0. N becomes false and Z true,
            // while C and V keep their earlier values.
            uint alu_out_02 = 0;
            ctx.N = ((int)alu_out_02 < 0);
            ctx.Z = (alu_out_02 == 0);
            ctx.R0 = alu_out_02;
            // JumpCycles receives the callee's entry address: 33708584 is 0x02025A28, the address
            // in the callee's name. Every call below charges its target the same way before the C#
            // call is made.
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            // R14 = call address + 1, the return point with bit 0 set for Thumb state. That return
            // point is the label right after the call, which also appears in the resume list at
            // the top.
            ctx.R14 = 33888491;
            // PushActiveCall gets the even return address 33888490 (0x020518EA), which is R14
            // without bit 0. TryResumeAt gets the same value after the call, and it names the
            // label that follows.
            Recomp.PushActiveCall(33888490);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            // When the callee is unwinding and TryResumeAt does not claim this return point, the
            // routine returns at once and runs none of the code below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888490)) return;
        l_020518EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888480, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889264);
            // Constant argument for FUN_0203C160, loaded from the literal pool at 33889264. No
            // other register is set for this call.
            ctx.R0 = 1754355078;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544, true);
            ctx.R14 = 33888497;
            Recomp.PushActiveCall(33888496);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888496)) return;
        l_020518F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888480, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33888501;
            Recomp.PushActiveCall(33888500);
            // FUN_020249A8 is called with no argument set here. It recurs after each drawing step,
            // in the input loop, in the 100-pass loop, in the two-pass loop and just before
            // returning.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888500)) return;
        l_020518F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888480, 5, true);
            // FUN_0205CA40 gets the 12-byte copy at sp+120 in R0, 1 in R1 and 0 in R2. Its R0
            // result is the group choice stored at sp+28.
            ctx.R0 = (ctx.R13 + 120);
            ctx.R1 = 1;
            uint alu_out_03 = 0;
            ctx.N = ((int)alu_out_03 < 0);
            ctx.Z = (alu_out_03 == 0);
            ctx.R2 = alu_out_03;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933888, true);
            ctx.R14 = 33888511;
            Recomp.PushActiveCall(33888510);
            Funcs.FUN_0205CA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888510)) return;
        l_020518FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888480, 1, true) + CPUTiming.FetchCycles(33888512, 4, true);
            // sp+28 = choice from FUN_0205CA40. A negative value leaves at once, 0 builds entries
            // 0 to 12, and any positive value builds entries 13 to 18.
            Memory.Write32((ctx.R13 + 28), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889268);
            // Base 34741492. This call to FUN_0203C118 passes its word +36; every later call to
            // FUN_0203C118 passes the word at +44.
            ctx.R0 = 34741492;
            ctx.R0 = Loads.Word((ctx.R0 + 36));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 33888521;
            Recomp.PushActiveCall(33888520);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888520)) return;
        l_02051908:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888512, 3, true);
            // The choice is reloaded from sp+28 because R0 was overwritten by the argument given
            // to FUN_0203C118.
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            uint rn_01 = ctx.R0;
            uint rs_01 = 0;
            uint alu_out_04 = rn_01 - rs_01;
            ctx.N = ((int)alu_out_04 < 0);
            ctx.V = ((int)((rn_01 ^ rs_01) & (rn_01 ^ alu_out_04)) < 0);
            // N == V after R0 - 0 means R0 >= 0 as a signed value. A negative choice skips the
            // build and goes straight to the release and exit path.
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888528, true);
                goto l_02051910;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888512, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890270, true);
            // A negative choice goes straight to the final release loop and the exit sequence. No
            // list is built or drawn on this path.
            goto l_02051FDE;
        l_02051910:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888512, 3, true);
            // R0 = R4 + 0, which also sets all four flags. R4 is 0 here, so FUN_0205D530 gets 0,
            // the same argument it receives on the way out.
            uint rn_02 = ctx.R4;
            uint rs_02 = 0;
            uint alu_out_05 = rn_02 + rs_02;
            ctx.N = ((int)alu_out_05 < 0);
            ctx.Z = (alu_out_05 == 0);
            ctx.C = (alu_out_05 < rn_02);
            ctx.V = ((int)((rn_02 ^ alu_out_05) & (rs_02 ^ alu_out_05)) < 0);
            ctx.R0 = alu_out_05;
            Scheduler.Cycles += CPUTiming.JumpCycles(33936688, true);
            ctx.R14 = 33888535;
            Recomp.PushActiveCall(33888534);
            Funcs.FUN_0205D530(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888534)) return;
        l_02051916:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888512, 5, true) + CPUTiming.FetchCycles(33888544, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            // sp+44 = word at sp+112 + choice*4. Only sp+112 and sp+116 were filled, for choices 0
            // and 1.
            ctx.R1 = (ctx.R0 << 2);
            ctx.R0 = (ctx.R13 + 112);
            ctx.R0 = Loads.Word((ctx.R0 + ctx.R1));
            Memory.Write32((ctx.R13 + 44), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            uint rn_03 = ctx.R0;
            // Only Z of the reloaded choice is tested. 0 falls through to the 0-to-13 scan bounds;
            // any non-zero value jumps to set bounds 13 and 19.
            ctx.Z = (rn_03 == 0);
            if ((!ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888556, true);
                goto l_0205192C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888544, 3, true);
            // Scan range [R5, R7): choice 0 gives 0 to 12, others 13 to 18. R5 = R4 gives 0 here
            // because R4 was just cleared.
            ctx.R5 = ctx.R4;
            ctx.R7 = 13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33888560, true);
            goto l_02051930;
        l_0205192C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888544, 2, true);
            // Positive choice: the scan starts at index 13 and stops before 19, giving six entries
            // at most.
            ctx.R5 = 13;
            ctx.R7 = 19;
        l_02051930:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888544, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889256);
            ctx.R0 = 34590188;
            ctx.R1 = 0;
            // The halfword at 34590188+2 is written with 0 a second time, after the calls made
            // since l_020518DC. The jump then enters the scan at its bound test, so R5 is compared
            // with R7 before the first body pass runs.
            Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(33888630, true);
            goto l_02051976;
        l_02051938:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888544, 4, true) + CPUTiming.FetchCycles(33888576, 8, true);
            // Scan body head. It is the target of the backward branch in l_02051976, so it runs
            // NoteBlock and the event check once per scanned index.
            Recomp.NoteBlock(ctx, 33888568);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888568);
            }
            // Table entries are 10 bytes at 34495920 + index*10, so index 13 is at 34496050.
            ctx.R0 = 10;
            ctx.R1 = ctx.R5;
            uint imm_01 = ctx.R0 * ctx.R1;
            ctx.R1 = imm_01;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889272);
            ctx.R0 = 34495920;
            ctx.R0 = (ctx.R0 + ctx.R1);
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 24));
            // Halfword +16 of the record chosen by the caller's R0. It is reloaded for every entry
            // because R0 and R1 are reused by the calls in the body.
            ctx.R1 = Loads.Halfword((ctx.R0 + 16));
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            // Entry byte +8, read with Read8 and so holding 0 to 255. With a record value of 20,
            // an entry byte of 21 is skipped and 20 is kept.
            ctx.R0 = Memory.Read8((ctx.R0 + 8));
            uint rn_04 = ctx.R1;
            uint rs_03 = ctx.R0;
            uint alu_out_06 = rn_04 - rs_03;
            ctx.N = ((int)alu_out_06 < 0);
            ctx.C = (rn_04 >= rs_03);
            ctx.V = ((int)((rn_04 ^ rs_03) & (rn_04 ^ alu_out_06)) < 0);
            // An entry is left out when its byte +8 is above the record's halfword +16. Both
            // values are zero-extended, so the signed test acts as plain less-than.
            if ((ctx.N != ctx.V)) {
                // A skipped entry goes to l_02051974, which only advances R5. R4 and the slots
                // stay as they are.
                Scheduler.Cycles += CPUTiming.JumpCycles(33888628, true);
                goto l_02051974;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888576, 3, true);
            // R0 = 4 by a flag-setting move. FUN_02026998 receives it as its only argument.
            uint op2_01 = 4;
            uint alu_out_07 = op2_01;
            ctx.N = ((int)alu_out_07 < 0);
            ctx.Z = (alu_out_07 == 0);
            ctx.R0 = alu_out_07;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33888599;
            Recomp.PushActiveCall(33888598);
            // FUN_02026998(4) returns the slot object kept in R6, and the object returned by
            // FUN_02026E04 gets words 4 and 1.
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888598)) return;
        l_02051956:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888576, 3, true);
            // R6 = R0 + 0 copies the new slot object into a register the following callee must
            // keep intact; the add also sets the flags.
            uint rn_05 = ctx.R0;
            uint rs_04 = 0;
            uint alu_out_08 = rn_05 + rs_04;
            ctx.N = ((int)alu_out_08 < 0);
            ctx.Z = (alu_out_08 == 0);
            ctx.C = (alu_out_08 < rn_05);
            ctx.V = ((int)((rn_05 ^ alu_out_08) & (rs_04 ^ alu_out_08)) < 0);
            ctx.R6 = alu_out_08;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33888605;
            Recomp.PushActiveCall(33888604);
            // FUN_02026E04 gets no argument set here. Its R0 result receives 4 at +0 and 1 at +4
            // right after the call.
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888604)) return;
        l_0205195C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888576, 2, true) + CPUTiming.FetchCycles(33888608, 10, true);
            ctx.R1 = 4;
            Memory.Write32((ctx.R0), ctx.R1);
            ctx.R1 = 1;
            Memory.Write32((ctx.R0 + 4), ctx.R1);
            // Slot address = sp+148 + R4*4, computed with R4 before its increment. The first kept
            // entry lands in slot 0 and the fourth in slot 3 at sp+160.
            ctx.R1 = (ctx.R4 << 2);
            ctx.R0 = (ctx.R13 + 148);
            Memory.Write32((ctx.R0 + ctx.R1), ctx.R6);
            // R0 is reloaded with the entry address from sp+36 because it held the FUN_02026E04
            // object.
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            // A slot keeps the table index as byte 0 and the entry's halfword +0 at +2. Byte 0 is
            // read back sign-extended, which gives the same value because indices stay at most 18.
            Memory.Write8((ctx.R6), (byte)(ctx.R5));
            ctx.R0 = Loads.Halfword((ctx.R0));
            // R4 never passes the scan length, so at most 13 for choice 0 and 6 otherwise, fewer
            // than the 19 slots.
            ctx.R4 = (ctx.R4 + 1);
            // Halfword +0 of the entry is stored at slot +2. The row drawing loops later copy it
            // to halfword +34 of the page object for that row.
            Memory.Write16((ctx.R6 + 2), (ushort)(ctx.R0));
        l_02051974:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888608, 1, true);
            // Every scanned index passes here, kept or not. R5 walks the whole range while R4
            // counts only kept entries; if choice 0 rejects entries 2 and 5, R4 ends at 11.
            ctx.R5 = (ctx.R5 + 1);
        l_02051976:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888608, 2, true);
            // The loop continues while R5 < R7 as signed values. Both stay between 0 and 19, so
            // this acts as a plain less-than.
            uint rn_06 = ctx.R5;
            uint rs_05 = ctx.R7;
            uint alu_out_09 = rn_06 - rs_05;
            ctx.N = ((int)alu_out_09 < 0);
            ctx.V = ((int)((rn_06 ^ rs_05) & (rn_06 ^ alu_out_09)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888568, true);
                goto l_02051938;
            }
            // Flags of R4 - 0. Z is set only when no entry was kept, which routes the empty list
            // to the shared failure tail.
            Scheduler.Cycles += CPUTiming.FetchCycles(33888608, 2, true);
            uint rn_07 = ctx.R4;
            uint rs_06 = 0;
            uint alu_out_10 = rn_07 - rs_06;
            ctx.N = ((int)alu_out_10 < 0);
            ctx.Z = (alu_out_10 == 0);
            ctx.C = (rn_07 >= rs_06);
            ctx.V = ((int)((rn_07 ^ rs_06) & (rn_07 ^ alu_out_10)) < 0);
            // No entry passed the filter, so FUN_0205CEA8(0, 309) runs and the routine leaves
            // through the release path.
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888648, true);
                goto l_02051988;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888608, 1, true) + CPUTiming.FetchCycles(33888640, 1, true);
            // 309 does not fit a Thumb move immediate, so it comes from the literal pool at
            // 33889276 and that read is charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889276);
            ctx.R1 = 309;
            uint op2_02 = 0;
            uint alu_out_11 = op2_02;
            ctx.N = ((int)alu_out_11 < 0);
            ctx.Z = (alu_out_11 == 0);
            ctx.R0 = alu_out_11;
        // Shared failure tail. Callers load R0 and R1 first (0/309, 1/157, 1/59), then this block
        // calls FUN_0205CEA8 and exits through the release path.
        l_02051982:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888640, 2, true);
            // The shared tail is a branch target from three places, so it does its own block note
            // and event check.
            Recomp.NoteBlock(ctx, 33888642);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888642);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 33888647;
            Recomp.PushActiveCall(33888646);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888646)) return;
        l_02051986:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888640, 1, true);
            // After the failure call, the routine goes to the final release loop and leaves. No
            // page is drawn on any of the three failure paths.
            Scheduler.Cycles += CPUTiming.JumpCycles(33890270, true);
            goto l_02051FDE;
        l_02051988:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888640, 2, true);
            // FUN_0203D358 is called without setting arguments here. Only Z of its R0 result
            // decides whether the routine continues.
            Scheduler.Cycles += CPUTiming.JumpCycles(33805144, true);
            ctx.R14 = 33888653;
            Recomp.PushActiveCall(33888652);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888652)) return;
        l_0205198C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888640, 2, true);
            uint rn_08 = ctx.R0;
            uint rs_07 = 0;
            uint alu_out_12 = rn_08 - rs_07;
            ctx.N = ((int)alu_out_12 < 0);
            ctx.Z = (alu_out_12 == 0);
            ctx.C = (rn_08 >= rs_07);
            ctx.V = ((int)((rn_08 ^ rs_07) & (rn_08 ^ alu_out_12)) < 0);
            // A zero result from FUN_0203D358 ends the routine with FUN_0205CEA8(1, 157).
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888662, true);
                goto l_02051996;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888640, 3, true);
            // R0 = 1 and R1 = 157 are set for the shared failure tail. R1 is set by a flag-setting
            // move, so Z becomes false.
            ctx.R0 = 1;
            uint op2_03 = 157;
            uint alu_out_13 = op2_03;
            ctx.N = ((int)alu_out_13 < 0);
            ctx.Z = (alu_out_13 == 0);
            ctx.R1 = alu_out_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33888642, true);
            goto l_02051982;
        l_02051996:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888640, 5, true);
            // All three caller arguments come back from the frame, because R0 to R2 have been
            // reused since the prologue.
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            ctx.R1 = Loads.Word((ctx.R13 + 8));
            ctx.R2 = Loads.Word((ctx.R13 + 12));
            Scheduler.Cycles += CPUTiming.JumpCycles(34063040, true);
            ctx.R14 = 33888673;
            Recomp.PushActiveCall(33888672);
            Funcs.FUN_0207C2C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888672)) return;
        l_020519A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888672, 2, true);
            uint rn_09 = ctx.R0;
            uint rs_08 = 0;
            uint alu_out_14 = rn_09 - rs_08;
            ctx.N = ((int)alu_out_14 < 0);
            ctx.Z = (alu_out_14 == 0);
            ctx.C = (rn_09 >= rs_08);
            ctx.V = ((int)((rn_09 ^ rs_08) & (rn_09 ^ alu_out_14)) < 0);
            // FUN_0207C2C0 gets the three saved arguments. A zero result leads to FUN_02025A28(10,
            // 34598668) and an exit with FUN_0205CEA8(1, 59).
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888690, true);
                goto l_020519B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888672, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889280);
            // 34598668 is passed with 10 here. The same address goes to FUN_0203C1A0 together with
            // the page object during the first draw.
            ctx.R1 = 34598668;
            uint op2_04 = 10;
            uint alu_out_15 = op2_04;
            ctx.N = ((int)alu_out_15 < 0);
            ctx.Z = (alu_out_15 == 0);
            ctx.R0 = alu_out_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33888685;
            Recomp.PushActiveCall(33888684);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888684)) return;
        l_020519AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888672, 3, true);
            // R0 = 1 and R1 = 59, then a jump back to the shared failure tail after the
            // FUN_02025A28 call.
            ctx.R0 = 1;
            uint op2_05 = 59;
            uint alu_out_16 = op2_05;
            ctx.N = ((int)alu_out_16 < 0);
            ctx.Z = (alu_out_16 == 0);
            ctx.R1 = alu_out_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33888642, true);
            goto l_02051982;
        l_020519B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888672, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34030504, true);
            ctx.R14 = 33888695;
            Recomp.PushActiveCall(33888694);
            // FUN_020743A8 runs once, after FUN_0207C2C0 returned non-zero, with no argument set
            // here.
            Funcs.FUN_020743A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888694)) return;
        l_020519B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888672, 4, true);
            // R0 = R4, the kept count, through an add of 0. R1 = 9 by a flag-setting move; 9 is
            // also the number of rows each drawing loop fills.
            uint op1_l = ctx.R4;
            uint op2_l = 0;
            uint rn_l = op1_l + op2_l;
            ctx.C = (rn_l < op1_l);
            ctx.V = ((int)((op1_l ^ rn_l) & (op2_l ^ rn_l)) < 0);
            ctx.R0 = rn_l;
            uint op2_l_01 = 9;
            uint alu_out_17 = op2_l_01;
            ctx.N = ((int)alu_out_17 < 0);
            ctx.Z = (alu_out_17 == 0);
            ctx.R1 = alu_out_17;
            // JumpCycles gets false here because FUN_020185E8 is entered in ARM state. The other
            // calls pass true for Thumb, the same bit the epilogue takes from ret.
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33888703;
            Recomp.PushActiveCall(33888702);
            // Both calls take R0 = number of filled slots and R1 = 9. The first call's R1 decides
            // sp+16: 1 when it is zero, else 0. The second call's R0, cut to 16 bits, becomes
            // sp+56. The page total written later is sp+56, plus 1 when sp+16 is 0. If the pair is
            // quotient and remainder, 13 entries give 1 r 4, so 2 pages, and 9 entries give 1 r 0,
            // so 1 page.
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888702)) return;
        l_020519BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888672, 1, true) + CPUTiming.FetchCycles(33888704, 1, true);
            // Only R1 of the first FUN_020185E8 call is tested. Its R0 is not kept, and the second
            // call with the same arguments supplies the R0 that is used.
            uint rn_10 = ctx.R1;
            ctx.Z = (rn_10 == 0);
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888710, true);
                goto l_020519C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888704, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33888712, true);
            goto l_020519C8;
        l_020519C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888704, 1, true);
            ctx.R0 = 0;
        l_020519C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888704, 5, true);
            // sp+16 outlives every later call. It is read back only at l_02051A4E, on each full
            // redraw.
            Memory.Write32((ctx.R13 + 16), ctx.R0);
            uint op1_l_01 = ctx.R4;
            uint op2_l_02 = 0;
            uint rn_l_01 = op1_l_01 + op2_l_02;
            ctx.C = (rn_l_01 < op1_l_01);
            ctx.V = ((int)((op1_l_01 ^ rn_l_01) & (op2_l_02 ^ rn_l_01)) < 0);
            ctx.R0 = rn_l_01;
            uint op2_l_03 = 9;
            uint alu_out_18 = op2_l_03;
            ctx.N = ((int)alu_out_18 < 0);
            ctx.Z = (alu_out_18 == 0);
            ctx.R1 = alu_out_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33888723;
            Recomp.PushActiveCall(33888722);
            // The second call has the same R0 = count and R1 = 9. This time only R0 is used, cut
            // to 16 bits into sp+56.
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888722)) return;
        l_020519D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888704, 7, true) + CPUTiming.FetchCycles(33888736, 16, true) + CPUTiming.FetchCycles(33888768, 16, true) + CPUTiming.FetchCycles(33888800, 13, true);
            // <<16 then >>16 keeps the low 16 bits, so 0x00012345 becomes 0x2345, matching the
            // halfword it is added to.
            ctx.R0 = (ctx.R0 << 0x10);
            ctx.R0 = (ctx.R0 >> 0x10);
            // sp+56 is read on every full redraw, not only the first, so the page total is rebuilt
            // from it each time the object is fetched again.
            Memory.Write32((ctx.R13 + 56), ctx.R0);
            // Offsets built from 142<<2 = 568: sp+100 = 598, sp+72/68/76 = 480, sp+80/84/104 =
            // 528, sp+96 = 560, sp+92 = 564, sp+88 = 572. All but sp+100 are offsets into the
            // block at 35250668; sp+100 is the record stride at 35265420.
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            // Each offset word is first stored as 568 and then stored again after the adjustment.
            // Only the second value remains, for example 598 at sp+100.
            Memory.Write32((ctx.R13 + 100), ctx.R0);
            ctx.R0 = (ctx.R0 + 30);
            Memory.Write32((ctx.R13 + 100), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 72), ctx.R0);
            ctx.R0 = (ctx.R0 - 88);
            Memory.Write32((ctx.R13 + 72), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 68), ctx.R0);
            ctx.R0 = (ctx.R0 - 88);
            Memory.Write32((ctx.R13 + 68), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 76), ctx.R0);
            ctx.R0 = (ctx.R0 - 88);
            Memory.Write32((ctx.R13 + 76), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 80), ctx.R0);
            ctx.R0 = (ctx.R0 - 40);
            Memory.Write32((ctx.R13 + 80), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 96), ctx.R0);
            ctx.R0 = (ctx.R0 - 8);
            Memory.Write32((ctx.R13 + 96), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            ctx.R0 = (ctx.R0 - 4);
            // sp+92 gets 564 in one store, with no interim 568.
            Memory.Write32((ctx.R13 + 92), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            ctx.R0 = (ctx.R0 + 4);
            // sp+88 gets 572 in a single store as well. That is the block offset where R7 is saved
            // in the closing sequence.
            Memory.Write32((ctx.R13 + 88), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 84), ctx.R0);
            ctx.R0 = (ctx.R0 - 40);
            Memory.Write32((ctx.R13 + 84), ctx.R0);
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            // sp+104 is first stored as 568 and then as 528, from the flag-setting subtract below.
            // The two-pass tail uses it to pass block+528 to FUN_0206A638.
            Memory.Write32((ctx.R13 + 104), ctx.R0);
            uint rn_l_02 = ctx.R0;
            uint op2_l_04 = 40;
            uint alu_out_19 = rn_l_02 - op2_l_04;
            ctx.C = (rn_l_02 >= op2_l_04);
            ctx.V = ((int)((rn_l_02 ^ op2_l_04) & (rn_l_02 ^ alu_out_19)) < 0);
            ctx.R0 = alu_out_19;
            // R6 must still be 0 when the cancel path reaches l_02051FB0, because the release loop
            // starts from R6 as left here. It also serves as the 0 argument for several calls
            // below and as the starting value of R7 at l_02051DC0. All of this relies on callees
            // keeping R4 to R7, as the ARM procedure call standard requires.
            ctx.R6 = 0;
            Memory.Write32((ctx.R13 + 104), ctx.R0);
        l_02051A3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888800, 3, true) + CPUTiming.FetchCycles(33888832, 2, true);
            // Full redraw head. It is reached from the setup above and from the accept path when
            // R7 is non-zero, and each time it takes a fresh object from FUN_020B4BDC.
            Recomp.NoteBlock(ctx, 33888826);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888826);
            }
            // FUN_02024700 gets R0 = 4, R1 = 2, R2 = 0. FUN_02024758 receives 4 and 2 once the
            // first row detail has been drawn.
            ctx.R0 = 4;
            ctx.R1 = 2;
            uint op2_l_05 = 0;
            uint alu_out_20 = op2_l_05;
            ctx.N = ((int)alu_out_20 < 0);
            ctx.Z = (alu_out_20 == 0);
            ctx.R2 = alu_out_20;
            // Full redraw. FUN_020B4BDC(19) returns the object kept in R4. Its halfword +52 is the
            // 1-based page, +54 the page total, and +16 + 2*row and +34 + 2*row are per-row values
            // for rows 0 to 8.
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 33888837;
            Recomp.PushActiveCall(33888836);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888836)) return;
        l_02051A44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888832, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34297512, true);
            ctx.R14 = 33888841;
            Recomp.PushActiveCall(33888840);
            // FUN_020B56A8 runs with no argument set here, between FUN_02024700 and FUN_020B4BDC.
            Funcs.FUN_020B56A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888840)) return;
        l_02051A48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888832, 3, true);
            uint op2_l_06 = 19;
            uint alu_out_21 = op2_l_06;
            ctx.N = ((int)alu_out_21 < 0);
            ctx.Z = (alu_out_21 == 0);
            ctx.R0 = alu_out_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294748, true);
            ctx.R14 = 33888847;
            Recomp.PushActiveCall(33888846);
            Funcs.FUN_020B4BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888846)) return;
        l_02051A4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888832, 4, true);
            // R4 now holds the page object for the whole input loop. It is replaced only by the
            // next full redraw, or when the release loops reuse R4 as an offset or a base.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word((ctx.R13 + 16));
            uint rn_11 = ctx.R0;
            ctx.Z = (rn_11 == 0);
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888858, true);
                goto l_02051A5A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888832, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33888860, true);
            goto l_02051A5C;
        l_02051A5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888832, 1, true);
            ctx.R0 = 0;
        l_02051A5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888832, 2, true) + CPUTiming.FetchCycles(33888864, 16, true) + CPUTiming.FetchCycles(33888896, 5, true);
            // [R4+54] = 0 or 1 from the sp+16 flag, plus the 16-bit sp+56.
            Memory.Write16((ctx.R4 + 54), (ushort)(ctx.R0));
            // Halfword +54 is read back after the first store, and the 16-bit value from sp+56 is
            // added. With sp+16 = 0 and sp+56 = 1, the total is 1 + 1 = 2.
            ctx.R1 = Loads.Halfword((ctx.R4 + 54));
            ctx.R0 = Loads.Word((ctx.R13 + 56));
            ctx.R0 = (ctx.R1 + ctx.R0);
            // The halfword store keeps only the low 16 bits of the sum.
            Memory.Write16((ctx.R4 + 54), (ushort)(ctx.R0));
            ctx.R0 = 1;
            // The page starts at 1 on every full redraw. sp+40 remembers the page last drawn so
            // the input code can tell whether it changed.
            Memory.Write16((ctx.R4 + 52), (ushort)(ctx.R0));
            ctx.R0 = Loads.Halfword((ctx.R4 + 52));
            ctx.R1 = 52;
            // sp+40 = 1, taken from the halfword just written rather than copied from R0.
            Memory.Write32((ctx.R13 + 40), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889284);
            // Address 35276904, which receives the word 52 that R1 already holds.
            ctx.R0 = 35276904;
            // 35276904 gets 52, and the row (35276832) and row count (35276912) start at 0. sp+52
            // is also 0, so the input loop does not draw row 0's detail a second time after the
            // draw below.
            Memory.Write32((ctx.R0), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889288);
            ctx.R0 = 35276832;
            ctx.R1 = 0;
            Memory.Write32((ctx.R0), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889292);
            ctx.R0 = 35276912;
            Memory.Write32((ctx.R0), ctx.R1);
            ctx.R0 = 0;
            Memory.Write32((ctx.R13 + 52), ctx.R0);
            ctx.R0 = ctx.R4;
            // sp+60 first holds R4 itself and is then overwritten with R4 + 52.
            Memory.Write32((ctx.R13 + 60), ctx.R0);
            // sp+60 keeps R4+52, the address of the page halfword, for the page-step code.
            ctx.R0 = (ctx.R0 + 52);
            Memory.Write32((ctx.R13 + 60), ctx.R0);
        l_02051A8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888896, 3, true);
            // Row redraw head. The accept path jumps here when R7 is 0, reusing R4 and the current
            // page.
            Recomp.NoteBlock(ctx, 33888906);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888906);
            }
            // R5 starts at -1 and rises once per filled row, so after the nine rows it is the
            // index of the last filled row. A page with 4 entries leaves it at 3.
            ctx.R5 = 0;
            ctx.R5 = ~(uint)(ctx.R5);
            // R1 is the row index, running from 0 to 8.
            ctx.R1 = 0;
        l_02051A90:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888896, 8, true) + CPUTiming.FetchCycles(33888928, 6, true);
            Recomp.NoteBlock(ctx, 33888912);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33888912);
            }
            // R0 = object + 2*row. The row's halfwords at +16 and +34 are addressed from it; row 4
            // uses +24 and +42.
            ctx.R0 = (ctx.R1 << 1);
            ctx.R0 = (ctx.R4 + ctx.R0);
            ctx.R2 = 27;
            // 27 is written to +16 before the slot is checked. An empty slot overwrites it with 0
            // in the next block, and a filled slot writes 27 again.
            Memory.Write16((ctx.R0 + 16), (ushort)(ctx.R2));
            // Slot index = (page-1)*9 + row, built as x + (x<<3) = 9x. Page 2, row 3 gives 9 + 3 =
            // 12, byte offset 48 into sp+148. At most 13 entries means at most 2 pages, so the
            // largest index read is 17, inside the 19 slots.
            ctx.R2 = Loads.Halfword((ctx.R4 + 52));
            ctx.R3 = (ctx.R2 - 1);
            ctx.R2 = (ctx.R3 << 3);
            ctx.R2 = (ctx.R3 + ctx.R2);
            ctx.R2 = (ctx.R1 + ctx.R2);
            ctx.R3 = (ctx.R2 << 2);
            ctx.R2 = (ctx.R13 + 148);
            // R3 is the slot pointer, used only as scratch here; zero means the slot is empty.
            ctx.R3 = Loads.Word((ctx.R2 + ctx.R3));
            uint rn_l_03 = ctx.R3;
            ctx.Z = (rn_l_03 == 0);
            // Empty slots clear both row halfwords. Filled slots set +16 to 27 and +34 to the
            // slot's halfword +2.
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888948, true);
                goto l_02051AB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888928, 4, true);
            ctx.R2 = 0;
            Memory.Write16((ctx.R0 + 16), (ushort)(ctx.R2));
            Memory.Write16((ctx.R0 + 34), (ushort)(ctx.R2));
            Scheduler.Cycles += CPUTiming.JumpCycles(33888958, true);
            goto l_02051ABE;
        l_02051AB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888928, 5, true);
            ctx.R2 = 27;
            Memory.Write16((ctx.R0 + 16), (ushort)(ctx.R2));
            ctx.R2 = Loads.Halfword((ctx.R3 + 2));
            ctx.R5 = (ctx.R5 + 1);
            Memory.Write16((ctx.R0 + 34), (ushort)(ctx.R2));
        l_02051ABE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888928, 1, true) + CPUTiming.FetchCycles(33888960, 2, true);
            // The row index advances for every row, filled or not, so this loop runs exactly nine
            // times.
            ctx.R1 = (ctx.R1 + 1);
            uint rn_l_04 = ctx.R1;
            uint rs_l = 9;
            uint alu_out_22 = rn_l_04 - rs_l;
            ctx.N = ((int)alu_out_22 < 0);
            ctx.V = ((int)((rn_l_04 ^ rs_l) & (rn_l_04 ^ alu_out_22)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888912, true);
                goto l_02051A90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888960, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889288);
            ctx.R0 = 35276832;
            // R7 = the current row from 35276832. After the clamp, R7 is the row used to choose
            // the slot for the detail draw.
            ctx.R7 = Loads.Word((ctx.R0));
            uint rn_l_05 = ctx.R5;
            uint rs_l_01 = ctx.R7;
            uint alu_out_23 = rn_l_05 - rs_l_01;
            ctx.N = ((int)alu_out_23 < 0);
            ctx.V = ((int)((rn_l_05 ^ rs_l_01) & (rn_l_05 ^ alu_out_23)) < 0);
            // Clamp of the row at 35276832. If the stored row is above the last filled row it is
            // lowered to R5; N == V means R5 >= row, which leaves the row alone. Row 7 moved onto
            // a page with 4 entries becomes 3. A page with no entries would leave R5 at -1, giving
            // row -1 and count 0.
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33888976, true);
                goto l_02051AD0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33888960, 2, true);
            ctx.R7 = ctx.R5;
            // The lowered row is written back so the input loop sees it; R7 follows the same
            // value.
            Memory.Write32((ctx.R0), ctx.R5);
        l_02051AD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888960, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889292);
            ctx.R0 = 35276912;
            // Row count at 35276912 = last filled row + 1.
            ctx.R1 = (ctx.R5 + 1);
            Memory.Write32((ctx.R0), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889280);
            // FUN_0203C1A0 gets the page object in R0, through an add of 0, and 34598668 in R1.
            ctx.R1 = 34598668;
            uint rn_l_06 = ctx.R4;
            uint op2_l_07 = 0;
            uint alu_out_24 = rn_l_06 + op2_l_07;
            ctx.N = ((int)alu_out_24 < 0);
            ctx.Z = (alu_out_24 == 0);
            ctx.C = (alu_out_24 < rn_l_06);
            ctx.V = ((int)((rn_l_06 ^ alu_out_24) & (op2_l_07 ^ alu_out_24)) < 0);
            ctx.R0 = alu_out_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800608, true);
            ctx.R14 = 33888991;
            Recomp.PushActiveCall(33888990);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33888990)) return;
        l_02051ADE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888960, 1, true) + CPUTiming.FetchCycles(33888992, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889292);
            ctx.R0 = 35276912;
            uint rn_l_07 = ctx.R5;
            uint op2_l_08 = 1;
            uint alu_out_25 = rn_l_07 + op2_l_08;
            ctx.C = (alu_out_25 < rn_l_07);
            ctx.V = ((int)((rn_l_07 ^ alu_out_25) & (op2_l_08 ^ alu_out_25)) < 0);
            ctx.R1 = alu_out_25;
            // The count is written again after FUN_0203C1A0 returns, so 35276912 holds R5+1 from
            // here on.
            Memory.Write32((ctx.R0), ctx.R1);
            uint op2_l_09 = 1;
            uint alu_out_26 = op2_l_09;
            ctx.N = ((int)alu_out_26 < 0);
            ctx.Z = (alu_out_26 == 0);
            // FUN_020B4C30 is called with 1. The inner row redraw makes the same call after
            // updating the row count.
            ctx.R0 = alu_out_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294832, true);
            ctx.R14 = 33889003;
            Recomp.PushActiveCall(33889002);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889002)) return;
        l_02051AEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888992, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889296);
            ctx.R0 = 35250668;
            ctx.R2 = 33;
            // The block address is read from 35250668. R0 = block + sp+72, which is block + 480,
            // with R1 = 1 and R2 = 33 for FUN_0206BF14.
            ctx.R1 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Word((ctx.R13 + 72));
            uint rn_l_08 = ctx.R1;
            uint rs_l_02 = ctx.R0;
            uint alu_out_27 = rn_l_08 + rs_l_02;
            ctx.C = (alu_out_27 < rn_l_08);
            ctx.V = ((int)((rn_l_08 ^ alu_out_27) & (rs_l_02 ^ alu_out_27)) < 0);
            ctx.R0 = alu_out_27;
            uint op2_l_10 = 1;
            uint alu_out_28 = op2_l_10;
            ctx.N = ((int)alu_out_28 < 0);
            ctx.Z = (alu_out_28 == 0);
            ctx.R1 = alu_out_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33889019;
            Recomp.PushActiveCall(33889018);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889018)) return;
        l_02051AFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33888992, 3, true) + CPUTiming.FetchCycles(33889024, 10, true);
            // Selected entry: slot index = row + (page-1)*9. Its byte 0, sign-extended, is the
            // table index passed to FUN_020517FC together with the word from sp+44.
            ctx.R0 = Loads.Halfword((ctx.R4 + 52));
            ctx.R1 = (ctx.R0 - 1);
            ctx.R0 = (ctx.R1 << 3);
            ctx.R0 = (ctx.R1 + ctx.R0);
            // R7 is the clamped row from 35276832. On page 1 the slot index is just the row; on
            // page 2, row 1 gives 10.
            uint rn_l_09 = ctx.R7;
            uint op2_l_11 = ctx.R0;
            uint alu_out_29 = rn_l_09 + op2_l_11;
            ctx.V = ((int)((rn_l_09 ^ alu_out_29) & (op2_l_11 ^ alu_out_29)) < 0);
            ctx.R0 = alu_out_29;
            uint imm_02 = (ctx.R0 << 2);
            // C takes bit 30 of the index, the last bit shifted out by <<2, as lsls does in the
            // guest.
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R1 = imm_02;
            ctx.R0 = (ctx.R13 + 148);
            ctx.R1 = Loads.Word((ctx.R0 + ctx.R1));
            uint sh_operand = 0;
            ctx.N = ((int)sh_operand < 0);
            ctx.Z = (sh_operand == 0);
            ctx.R0 = sh_operand;
            // Byte 0 of the slot is read at slot + R0, with R0 = 0, and sign-extended.
            ctx.R0 = (uint)(((int)((sbyte)(Memory.Read8((ctx.R1 + ctx.R0))))));
            ctx.R1 = Loads.Word((ctx.R13 + 44));
            Scheduler.Cycles += CPUTiming.JumpCycles(33888252, true);
            ctx.R14 = 33889045;
            Recomp.PushActiveCall(33889044);
            // FUN_020517FC receives the table index and the word from sp+44. Its result goes to R7
            // and then becomes R1 of FUN_02075018.
            Funcs.FUN_020517FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889044)) return;
        l_02051B14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889024, 6, true) + CPUTiming.FetchCycles(33889056, 2, true);
            // From here R7 no longer holds the row. Later code rereads the row from 35276832
            // whenever it needs it.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889296);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word((ctx.R0));
            // block + sp+68, also 480, goes to FUN_0206A638 with R1 = 1. After leaving the list,
            // the same offset receives 0 through sp+76.
            ctx.R0 = Loads.Word((ctx.R13 + 68));
            uint rn_l_10 = ctx.R1;
            uint rs_l_03 = ctx.R0;
            uint alu_out_30 = rn_l_10 + rs_l_03;
            ctx.C = (alu_out_30 < rn_l_10);
            ctx.V = ((int)((rn_l_10 ^ alu_out_30) & (rs_l_03 ^ alu_out_30)) < 0);
            ctx.R0 = alu_out_30;
            uint op2_l_12 = 1;
            uint alu_out_31 = op2_l_12;
            ctx.N = ((int)alu_out_31 < 0);
            ctx.Z = (alu_out_31 == 0);
            ctx.R1 = alu_out_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33889061;
            Recomp.PushActiveCall(33889060);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889060)) return;
        l_02051B24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889056, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33889065;
            Recomp.PushActiveCall(33889064);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889064)) return;
        l_02051B28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889056, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889268);
            ctx.R0 = 34741492;
            // The word at 34741492+44 goes to FUN_0203C118 before the detail draw.
            ctx.R0 = Loads.Word((ctx.R0 + 44));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 33889073;
            Recomp.PushActiveCall(33889072);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889072)) return;
        l_02051B30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889056, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889268);
            ctx.R0 = 34741492;
            // FUN_02075018 gets R1 = the FUN_020517FC result, R0 = 0 and R2 = the buffer at
            // sp+224. R5 takes the word at 34741492+44 now so that it survives the call and
            // becomes R0 of FUN_02052030.
            uint rn_l_11 = ctx.R7;
            uint op2_l_13 = 0;
            uint alu_out_32 = rn_l_11 + op2_l_13;
            ctx.C = (alu_out_32 < rn_l_11);
            ctx.V = ((int)((rn_l_11 ^ alu_out_32) & (op2_l_13 ^ alu_out_32)) < 0);
            ctx.R1 = alu_out_32;
            ctx.R5 = Loads.Word((ctx.R0 + 44));
            uint op2_l_14 = 0;
            uint alu_out_33 = op2_l_14;
            ctx.N = ((int)alu_out_33 < 0);
            ctx.Z = (alu_out_33 == 0);
            ctx.R0 = alu_out_33;
            ctx.R2 = (ctx.R13 + 224);
            Scheduler.Cycles += CPUTiming.JumpCycles(34033688, true);
            ctx.R14 = 33889087;
            Recomp.PushActiveCall(33889086);
            Funcs.FUN_02075018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889086)) return;
        l_02051B3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889056, 1, true) + CPUTiming.FetchCycles(33889088, 6, true);
            // [sp] carries the fifth argument. FUN_02052030 gets R0 to R3 = (word at 34741492+44,
            // 12, 130, 1) and the FUN_02075018 result on the stack, as the ARM procedure call
            // standard passes arguments past the fourth.
            Memory.Write32((ctx.R13), ctx.R0);
            uint rn_l_12 = ctx.R5;
            uint op2_l_15 = 0;
            uint alu_out_34 = rn_l_12 + op2_l_15;
            ctx.C = (alu_out_34 < rn_l_12);
            ctx.V = ((int)((rn_l_12 ^ alu_out_34) & (op2_l_15 ^ alu_out_34)) < 0);
            ctx.R0 = alu_out_34;
            // R1 = 12, R2 = 130 and R3 = 1 are the same in both detail draws. Only R0 and the
            // fifth word at sp vary.
            ctx.R1 = 12;
            ctx.R2 = 130;
            uint op2_l_16 = 1;
            uint alu_out_35 = op2_l_16;
            ctx.N = ((int)alu_out_35 < 0);
            ctx.Z = (alu_out_35 == 0);
            ctx.R3 = alu_out_35;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890352, true);
            ctx.R14 = 33889101;
            Recomp.PushActiveCall(33889100);
            Funcs.FUN_02052030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889100)) return;
        l_02051B4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889088, 4, true);
            // FUN_02024758 is called with 4 and 2, the same first two values FUN_02024700 received
            // at the start of the redraw.
            ctx.R0 = 4;
            uint op2_l_17 = 2;
            uint alu_out_36 = op2_l_17;
            ctx.N = ((int)alu_out_36 < 0);
            ctx.Z = (alu_out_36 == 0);
            ctx.R1 = alu_out_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 33889109;
            Recomp.PushActiveCall(33889108);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889108)) return;
        l_02051B54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889088, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33889113;
            Recomp.PushActiveCall(33889112);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889112)) return;
        l_02051B58:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889088, 1, true);
            // After drawing, the cancel bit is checked before the first pass of the input loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(33889580, true);
            goto l_02051D2C;
        l_02051B5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889088, 2, true);
            // Input loop head, entered from l_02051D2C when bit 0x2 is clear. The first pass after
            // a draw arrives through the cancel check instead.
            Recomp.NoteBlock(ctx, 33889114);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33889114);
            }
            // Input loop head. FUN_02085FFC runs once per pass, then 1 is written to 35250752+4.
            Scheduler.Cycles += CPUTiming.JumpCycles(34103292, true);
            ctx.R14 = 33889119;
            Recomp.PushActiveCall(33889118);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889118)) return;
        l_02051B5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889088, 1, true) + CPUTiming.FetchCycles(33889120, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889300);
            ctx.R0 = 35250752;
            ctx.R1 = 1;
            // The word 1 is written to 35250752+4 on every pass, after FUN_02085FFC.
            Memory.Write32((ctx.R0 + 4), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33889304);
            ctx.R0 = 34771354;
            ctx.R1 = 48;
            // The input bits come from the halfword at 34771354. With neither bit of 0x30 set the
            // page-step code is skipped.
            ctx.R0 = Loads.Halfword((ctx.R0));
            uint imm_03 = ctx.R1 & ctx.R0;
            // <<16 then >>16 keeps the masked value as 16 bits. With mask 48 this changes nothing,
            // and Z shows whether either bit is set.
            ctx.R1 = (imm_03 << 0x10);
            ctx.R1 = (ctx.R1 >> 0x10);
            ctx.Z = (ctx.R1 == 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889358, true);
                goto l_02051C4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889120, 5, true);
            // R1 = 32 tests bit 0x20 alone against the input halfword still in R0.
            ctx.R1 = 32;
            uint imm_04 = ctx.R1 & ctx.R0;
            ctx.R0 = (imm_04 << 0x10);
            ctx.R0 = (ctx.R0 >> 0x10);
            ctx.Z = (ctx.R0 == 0);
            // Bit 0x20 steps back, and it wins when 0x20 and 0x10 are both set. Only 0x10 alone
            // steps forward.
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889168, true);
                goto l_02051B90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889120, 2, true) + CPUTiming.FetchCycles(33889152, 6, true);
            // sp+60 holds R4+52, so this reads and writes the page halfword of the current object.
            ctx.R0 = Loads.Word((ctx.R13 + 60));
            ctx.R0 = Loads.Halfword((ctx.R0));
            // Back: page - 1 is written through sp+60. A result of 0 (unsigned < 1) wraps to the
            // last page, so page 1 of 3 becomes page 3.
            ctx.R1 = (ctx.R0 - 1);
            ctx.R0 = Loads.Word((ctx.R13 + 60));
            Memory.Write16((ctx.R0), (ushort)(ctx.R1));
            // The stored page is read back as a halfword. Page 1 becomes 0, and the C test below
            // sees 0 < 1.
            ctx.R0 = Loads.Halfword((ctx.R4 + 52));
            uint rn_l_13 = ctx.R0;
            uint op2_l_18 = 1;
            ctx.C = (rn_l_13 >= op2_l_18);
            if ((ctx.C)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889190, true);
                goto l_02051BA6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889152, 2, true);
            // R0 = the total from +54, which l_02051BA4 stores as the new page.
            ctx.R0 = Loads.Halfword((ctx.R4 + 54));
            Scheduler.Cycles += CPUTiming.JumpCycles(33889188, true);
            goto l_02051BA4;
        l_02051B90:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889152, 8, true) + CPUTiming.FetchCycles(33889184, 1, true);
            ctx.R0 = Loads.Word((ctx.R13 + 60));
            ctx.R0 = Loads.Halfword((ctx.R0));
            // Page + 1 is stored first and only then compared with the total.
            ctx.R1 = (ctx.R0 + 1);
            ctx.R0 = Loads.Word((ctx.R13 + 60));
            Memory.Write16((ctx.R0), (ushort)(ctx.R1));
            // Forward: page + 1 is kept while it is at most the page total; C clear or Z set means
            // page <= total. Otherwise it wraps to 1, so page 3 of 3 becomes page 1.
            ctx.R1 = Loads.Halfword((ctx.R4 + 52));
            ctx.R0 = Loads.Halfword((ctx.R4 + 54));
            uint rn_l_14 = ctx.R1;
            uint rs_l_04 = ctx.R0;
            uint alu_out_38 = rn_l_14 - rs_l_04;
            ctx.Z = (alu_out_38 == 0);
            ctx.C = (rn_l_14 >= rs_l_04);
            if ((ctx.C == false || ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889190, true);
                goto l_02051BA6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889184, 1, true);
            // Past the total: R0 = 1 falls into l_02051BA4, which stores it.
            ctx.R0 = 1;
        l_02051BA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889184, 1, true);
            Memory.Write16((ctx.R4 + 52), (ushort)(ctx.R0));
        l_02051BA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889184, 4, true);
            ctx.R1 = Loads.Halfword((ctx.R4 + 52));
            // sp+40 holds the page that was drawn last.
            ctx.R0 = Loads.Word((ctx.R13 + 40));
            // Same page as last drawn, for example a single page where both wraps land back on 1,
            // so the row redraw is skipped.
            uint alu_out_39 = ctx.R0 - ctx.R1;
            ctx.Z = (alu_out_39 == 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889358, true);
                goto l_02051C4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889184, 3, true);
            ctx.R2 = 0;
            // Same redraw as at l_02051A90, with R2 in the role R5 had there: -1 plus one per
            // filled row.
            ctx.R2 = ~(uint)(ctx.R2);
            ctx.R1 = 0;
        l_02051BB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889184, 6, true) + CPUTiming.FetchCycles(33889216, 8, true);
            // Inner row redraw head, the backward branch target of the nine-row loop.
            Recomp.NoteBlock(ctx, 33889204);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33889204);
            }
            ctx.R0 = (ctx.R1 << 1);
            ctx.R0 = (ctx.R4 + ctx.R0);
            ctx.R3 = 27;
            Memory.Write16((ctx.R0 + 16), (ushort)(ctx.R3));
            ctx.R3 = Loads.Halfword((ctx.R4 + 52));
            // R5 is scratch in this loop. Every later use of R5 sets it again first.
            ctx.R5 = (ctx.R3 - 1);
            ctx.R3 = (ctx.R5 << 3);
            ctx.R3 = (ctx.R5 + ctx.R3);
            ctx.R3 = (ctx.R1 + ctx.R3);
            ctx.R5 = (ctx.R3 << 2);
            ctx.R3 = (ctx.R13 + 148);
            // Slot pointer at sp+148 + 4*((page-1)*9 + row). Page 2, row 0 reads slot 9 at byte
            // offset 36.
            ctx.R5 = Loads.Word((ctx.R3 + ctx.R5));
            uint rn_l_15 = ctx.R5;
            ctx.Z = (rn_l_15 == 0);
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889308, true);
                goto l_02051C1C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889216, 4, true);
            ctx.R3 = 0;
            Memory.Write16((ctx.R0 + 16), (ushort)(ctx.R3));
            Memory.Write16((ctx.R0 + 34), (ushort)(ctx.R3));
            Scheduler.Cycles += CPUTiming.JumpCycles(33889318, true);
            goto l_02051C26;
        l_02051C1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889280, 2, true) + CPUTiming.FetchCycles(33889312, 3, true);
            ctx.R3 = 27;
            Memory.Write16((ctx.R0 + 16), (ushort)(ctx.R3));
            ctx.R3 = Loads.Halfword((ctx.R5 + 2));
            // R2 counts filled rows in this loop, in the role R5 had during the first draw.
            ctx.R2 = (ctx.R2 + 1);
            Memory.Write16((ctx.R0 + 34), (ushort)(ctx.R3));
        l_02051C26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889312, 3, true);
            ctx.R1 = (ctx.R1 + 1);
            uint rn_l_16 = ctx.R1;
            uint rs_l_05 = 9;
            uint alu_out_40 = rn_l_16 - rs_l_05;
            ctx.N = ((int)alu_out_40 < 0);
            ctx.V = ((int)((rn_l_16 ^ rs_l_05) & (rn_l_16 ^ alu_out_40)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889204, true);
                goto l_02051BB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889312, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890140);
            ctx.R0 = 35276832;
            // Same clamp as after the first draw: a stored row above R2 is lowered to R2.
            ctx.R0 = Loads.Word((ctx.R0));
            uint rn_l_17 = ctx.R2;
            uint rs_l_06 = ctx.R0;
            uint alu_out_41 = rn_l_17 - rs_l_06;
            ctx.N = ((int)alu_out_41 < 0);
            ctx.V = ((int)((rn_l_17 ^ rs_l_06) & (rn_l_17 ^ alu_out_41)) < 0);
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889336, true);
                goto l_02051C38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889312, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890140);
            ctx.R0 = 35276832;
            // A row past the last filled row of the new page is set to that row, and the detail
            // then follows it.
            Memory.Write32((ctx.R0), ctx.R2);
        l_02051C38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889312, 4, true) + CPUTiming.FetchCycles(33889344, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890144);
            ctx.R0 = 35276912;
            uint rn_l_18 = ctx.R2;
            uint op2_l_19 = 1;
            uint alu_out_42 = rn_l_18 + op2_l_19;
            ctx.C = (alu_out_42 < rn_l_18);
            ctx.V = ((int)((rn_l_18 ^ alu_out_42) & (op2_l_19 ^ alu_out_42)) < 0);
            ctx.R1 = alu_out_42;
            // Row count = R2 + 1, written before FUN_020B4C30(1). A page with 4 entries gives 4.
            Memory.Write32((ctx.R0), ctx.R1);
            ctx.R0 = 0;
            ctx.R0 = ~(uint)(ctx.R0);
            // sp+52 = -1 forces the detail to be drawn again at l_02051C4E, since a row of 0 or
            // more never equals -1.
            Memory.Write32((ctx.R13 + 52), ctx.R0);
            uint op2_l_20 = 1;
            uint alu_out_43 = op2_l_20;
            ctx.N = ((int)alu_out_43 < 0);
            ctx.Z = (alu_out_43 == 0);
            ctx.R0 = alu_out_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(34294832, true);
            ctx.R14 = 33889355;
            Recomp.PushActiveCall(33889354);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889354)) return;
        l_02051C4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889344, 2, true);
            // The page is read back after the call, so sp+40 matches the halfword as stored.
            ctx.R0 = Loads.Halfword((ctx.R4 + 52));
            // sp+40 gets the page just drawn, so the next pass sees no change.
            Memory.Write32((ctx.R13 + 40), ctx.R0);
        l_02051C4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889344, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890140);
            ctx.R0 = 35276832;
            // R1 = the row last drawn (sp+52), R0 = the current row.
            ctx.R1 = Loads.Word((ctx.R13 + 52));
            ctx.R0 = Loads.Word((ctx.R0));
            uint rn_l_19 = ctx.R0;
            uint rs_l_07 = ctx.R1;
            uint alu_out_44 = rn_l_19 - rs_l_07;
            ctx.Z = (alu_out_44 == 0);
            ctx.V = ((int)((rn_l_19 ^ rs_l_07) & (rn_l_19 ^ alu_out_44)) < 0);
            // Row unchanged since the last draw, so go straight to the pick check. Otherwise the
            // detail for the new row is drawn and sp+52 records that row.
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889438, true);
                goto l_02051C9E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889344, 4, true) + CPUTiming.FetchCycles(33889376, 9, true);
            // Slot index from the page and the current row, with the same formula as at
            // l_02051AFA.
            ctx.R1 = Loads.Halfword((ctx.R4 + 52));
            ctx.R2 = (ctx.R1 - 1);
            ctx.R1 = (ctx.R2 << 3);
            ctx.R1 = (ctx.R2 + ctx.R1);
            uint rn_l_20 = ctx.R0;
            uint rs_l_08 = ctx.R1;
            uint alu_out_45 = rn_l_20 + rs_l_08;
            ctx.V = ((int)((rn_l_20 ^ alu_out_45) & (rs_l_08 ^ alu_out_45)) < 0);
            ctx.R0 = alu_out_45;
            uint imm_05 = (ctx.R0 << 2);
            ctx.C = ((ctx.R0 & 0x40000000) != 0);
            ctx.R1 = imm_05;
            ctx.R0 = (ctx.R13 + 148);
            ctx.R1 = Loads.Word((ctx.R0 + ctx.R1));
            uint sh_operand_01 = 0;
            ctx.N = ((int)sh_operand_01 < 0);
            ctx.Z = (sh_operand_01 == 0);
            ctx.R0 = sh_operand_01;
            ctx.R0 = (uint)(((int)((sbyte)(Memory.Read8((ctx.R1 + ctx.R0))))));
            ctx.R1 = Loads.Word((ctx.R13 + 44));
            Scheduler.Cycles += CPUTiming.JumpCycles(33888252, true);
            ctx.R14 = 33889395;
            Recomp.PushActiveCall(33889394);
            // FUN_020517FC is called again with the table index of the new row and the word at
            // sp+44.
            Funcs.FUN_020517FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889394)) return;
        l_02051C72:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889376, 7, true) + CPUTiming.FetchCycles(33889408, 1, true);
            uint rn_l_21 = ctx.R0;
            uint op2_l_21 = 0;
            uint alu_out_46 = rn_l_21 + op2_l_21;
            ctx.N = ((int)alu_out_46 < 0);
            ctx.Z = (alu_out_46 == 0);
            ctx.C = (alu_out_46 < rn_l_21);
            ctx.V = ((int)((rn_l_21 ^ alu_out_46) & (op2_l_21 ^ alu_out_46)) < 0);
            // R7 = the result, through an add of 0 that sets the flags. It becomes R1 of
            // FUN_02075018.
            ctx.R7 = alu_out_46;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890140);
            ctx.R0 = 35276832;
            // The row is read again from 35276832 after FUN_020517FC, so sp+52 holds the row as
            // stored at that point.
            ctx.R0 = Loads.Word((ctx.R0));
            // sp+52 = row whose detail was just drawn.
            Memory.Write32((ctx.R13 + 52), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890148);
            ctx.R0 = 34741492;
            // FUN_0203C118 gets the word at +44 before each detail draw, as in the first draw.
            ctx.R0 = Loads.Word((ctx.R0 + 44));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 33889411;
            Recomp.PushActiveCall(33889410);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889410)) return;
        l_02051C82:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889408, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890148);
            ctx.R0 = 34741492;
            uint rn_l_22 = ctx.R7;
            uint op2_l_22 = 0;
            uint alu_out_47 = rn_l_22 + op2_l_22;
            ctx.C = (alu_out_47 < rn_l_22);
            ctx.V = ((int)((rn_l_22 ^ alu_out_47) & (op2_l_22 ^ alu_out_47)) < 0);
            ctx.R1 = alu_out_47;
            // R5 = the word at +44. It survives FUN_02075018 and becomes R0 of FUN_02052030.
            ctx.R5 = Loads.Word((ctx.R0 + 44));
            uint op2_l_23 = 0;
            uint alu_out_48 = op2_l_23;
            ctx.N = ((int)alu_out_48 < 0);
            ctx.Z = (alu_out_48 == 0);
            ctx.R0 = alu_out_48;
            ctx.R2 = (ctx.R13 + 224);
            Scheduler.Cycles += CPUTiming.JumpCycles(34033688, true);
            ctx.R14 = 33889425;
            Recomp.PushActiveCall(33889424);
            Funcs.FUN_02075018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889424)) return;
        l_02051C90:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889408, 7, true);
            // Fifth-argument word at sp: the FUN_02075018 result.
            Memory.Write32((ctx.R13), ctx.R0);
            uint rn_l_23 = ctx.R5;
            uint op2_l_24 = 0;
            uint alu_out_49 = rn_l_23 + op2_l_24;
            ctx.C = (alu_out_49 < rn_l_23);
            ctx.V = ((int)((rn_l_23 ^ alu_out_49) & (op2_l_24 ^ alu_out_49)) < 0);
            ctx.R0 = alu_out_49;
            ctx.R1 = 12;
            ctx.R2 = 130;
            uint op2_l_25 = 1;
            uint alu_out_50 = op2_l_25;
            ctx.N = ((int)alu_out_50 < 0);
            ctx.Z = (alu_out_50 == 0);
            ctx.R3 = alu_out_50;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890352, true);
            ctx.R14 = 33889439;
            Recomp.PushActiveCall(33889438);
            // The same FUN_02052030(word, 12, 130, 1, result) call as in the first draw.
            Funcs.FUN_02052030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889438)) return;
        l_02051C9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889408, 1, true) + CPUTiming.FetchCycles(33889440, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890152);
            ctx.R0 = 34771354;
            // The input halfword is read again here rather than reused from the page step.
            ctx.R1 = Loads.Halfword((ctx.R0));
            ctx.R0 = 1;
            uint imm_06 = ctx.R0 & ctx.R1;
            ctx.R0 = (imm_06 << 0x10);
            uint sh_out = (ctx.R0 >> 0x10);
            ctx.N = ((int)sh_out < 0);
            ctx.Z = (sh_out == 0);
            // C gets bit 15 of the shifted value, as lsrs sets it in the guest. Only Z is tested.
            ctx.C = ((ctx.R0 & 0x8000) != 0);
            ctx.R0 = sh_out;
            // Bit 0x1 picks the current row. Without it the loop goes on to the cancel check.
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889576, true);
                goto l_02051D28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889440, 10, true) + CPUTiming.FetchCycles(33889472, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890140);
            ctx.R0 = 35276832;
            ctx.R3 = 0;
            // R2 = the current row. R3 = 0 is the fourth argument of the first FUN_02075CCC call.
            ctx.R2 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Halfword((ctx.R4 + 52));
            ctx.R1 = (ctx.R0 - 1);
            ctx.R0 = (ctx.R1 << 3);
            ctx.R0 = (ctx.R1 + ctx.R0);
            ctx.R0 = (ctx.R2 + ctx.R0);
            ctx.R1 = (ctx.R0 << 2);
            ctx.R0 = (ctx.R13 + 148);
            ctx.R1 = Loads.Word((ctx.R0 + ctx.R1));
            ctx.R0 = 0;
            // R5 = 34495920 + index*10, the table entry of the selected slot. It stays in R5
            // through the result step, which reads its halfwords +0, +2, +4, +6 and byte +9.
            ctx.R1 = (uint)(((int)((sbyte)(Memory.Read8((ctx.R1 + ctx.R0))))));
            ctx.R0 = 10;
            ctx.R2 = ctx.R1;
            // index * 10: index 13 gives 130, so the entry is at 34496050.
            uint imm_07 = ctx.R0 * ctx.R2;
            ctx.R2 = imm_07;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890156);
            ctx.R0 = 34495920;
            ctx.R1 = 0;
            uint rn_l_24 = ctx.R0;
            uint rs_l_09 = ctx.R2;
            uint alu_out_51 = rn_l_24 + rs_l_09;
            ctx.C = (alu_out_51 < rn_l_24);
            ctx.V = ((int)((rn_l_24 ^ alu_out_51) & (rs_l_09 ^ alu_out_51)) < 0);
            ctx.R5 = alu_out_51;
            // First check: FUN_02075CCC(entry +2, 0, 0, 0).
            ctx.R0 = Loads.Halfword((ctx.R5 + 2));
            uint op2_l_26 = 0;
            uint alu_out_52 = op2_l_26;
            ctx.N = ((int)alu_out_52 < 0);
            ctx.Z = (alu_out_52 == 0);
            ctx.R2 = alu_out_52;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940, true);
            ctx.R14 = 33889499;
            Recomp.PushActiveCall(33889498);
            // The entry's halfwords +2, +4 and +6 each go through FUN_02075CCC, and the first zero
            // result rejects the pick. Only when all three are non-zero does the 39 call run and
            // the list close.
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889498)) return;
        l_02051CDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889472, 2, true);
            uint rn_l_25 = ctx.R0;
            uint op2_l_27 = 0;
            uint alu_out_53 = rn_l_25 - op2_l_27;
            ctx.Z = (alu_out_53 == 0);
            ctx.C = (rn_l_25 >= op2_l_27);
            ctx.V = ((int)((rn_l_25 ^ op2_l_27) & (rn_l_25 ^ alu_out_53)) < 0);
            // A zero result rejects the pick at once, and the later checks do not run.
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889552, true);
                goto l_02051D10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889472, 1, true) + CPUTiming.FetchCycles(33889504, 5, true);
            // Second check, with entry +4. R1 to R3 are set to 0 again after the call.
            ctx.R0 = Loads.Halfword((ctx.R5 + 4));
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_28 = 0;
            uint alu_out_54 = op2_l_28;
            ctx.N = ((int)alu_out_54 < 0);
            ctx.Z = (alu_out_54 == 0);
            ctx.R3 = alu_out_54;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940, true);
            ctx.R14 = 33889515;
            Recomp.PushActiveCall(33889514);
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889514)) return;
        l_02051CEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889504, 2, true);
            uint rn_l_26 = ctx.R0;
            uint op2_l_29 = 0;
            uint alu_out_55 = rn_l_26 - op2_l_29;
            ctx.Z = (alu_out_55 == 0);
            ctx.C = (rn_l_26 >= op2_l_29);
            ctx.V = ((int)((rn_l_26 ^ op2_l_29) & (rn_l_26 ^ alu_out_55)) < 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889552, true);
                goto l_02051D10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889504, 6, true);
            // Third check, with entry +6 and zeros in R1 to R3.
            ctx.R0 = Loads.Halfword((ctx.R5 + 6));
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_30 = 0;
            uint alu_out_56 = op2_l_30;
            ctx.N = ((int)alu_out_56 < 0);
            ctx.Z = (alu_out_56 == 0);
            ctx.R3 = alu_out_56;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036940, true);
            ctx.R14 = 33889531;
            Recomp.PushActiveCall(33889530);
            Funcs.FUN_02075CCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889530)) return;
        l_02051CFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889504, 2, true);
            uint rn_l_27 = ctx.R0;
            uint op2_l_31 = 0;
            uint alu_out_57 = rn_l_27 - op2_l_31;
            ctx.Z = (alu_out_57 == 0);
            ctx.C = (rn_l_27 >= op2_l_31);
            ctx.V = ((int)((rn_l_27 ^ op2_l_31) & (rn_l_27 ^ alu_out_57)) < 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889552, true);
                goto l_02051D10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889504, 1, true) + CPUTiming.FetchCycles(33889536, 7, true);
            ctx.R0 = 0;
            Memory.Write32((ctx.R13), ctx.R0);
            // Accepted: FUN_020CCAA0(39, 0, 0, 16), with 0 in the fifth-argument word at sp.
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_32 = 16;
            uint alu_out_58 = op2_l_32;
            ctx.N = ((int)alu_out_58 < 0);
            ctx.Z = (alu_out_58 == 0);
            ctx.R3 = alu_out_58;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33889551;
            Recomp.PushActiveCall(33889550);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889550)) return;
        l_02051D0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889536, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33889596, true);
            // An accepted pick skips the cancel check and goes straight to l_02051D3C.
            goto l_02051D3C;
        // Rejected pick: the 41 call, then FUN_0205CEA8(1, 286), then FUN_020249A8 and the cancel
        // check before the loop goes round again.
        l_02051D10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889536, 8, true);
            ctx.R0 = 0;
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = 41;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_33 = 16;
            uint alu_out_59 = op2_l_33;
            ctx.N = ((int)alu_out_59 < 0);
            ctx.Z = (alu_out_59 == 0);
            ctx.R3 = alu_out_59;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33889569;
            Recomp.PushActiveCall(33889568);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889568)) return;
        l_02051D20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889568, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890160);
            // 286 needs a literal-pool load, which is charged above.
            ctx.R1 = 286;
            uint op2_l_34 = 1;
            uint alu_out_60 = op2_l_34;
            ctx.N = ((int)alu_out_60 < 0);
            ctx.Z = (alu_out_60 == 0);
            ctx.R0 = alu_out_60;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 33889577;
            Recomp.PushActiveCall(33889576);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889576)) return;
        l_02051D28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889568, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33889581;
            Recomp.PushActiveCall(33889580);
            // FUN_020249A8 runs once per input pass with no pick, and after a rejected pick.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889580)) return;
        l_02051D2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889568, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890152);
            ctx.R0 = 34771354;
            // Bit 0x2 of the same input halfword, read again here.
            ctx.R1 = Loads.Halfword((ctx.R0));
            ctx.R0 = 2;
            uint imm_08 = ctx.R0 & ctx.R1;
            ctx.R0 = (imm_08 << 0x10);
            uint sh_out_01 = (ctx.R0 >> 0x10);
            ctx.N = ((int)sh_out_01 < 0);
            ctx.Z = (sh_out_01 == 0);
            ctx.C = ((ctx.R0 & 0x8000) != 0);
            ctx.R0 = sh_out_01;
            // Bit 0x2 leaves the input loop; without it the loop goes round again to l_02051B5A.
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889596, true);
                goto l_02051D3C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889568, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33889114, true);
            goto l_02051B5A;
        // Reached by an accepted pick or by bit 0x2. The bit is read again below to tell these
        // apart, so a pick made while 0x2 is also set takes the cancel path.
        l_02051D3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889568, 2, true) + CPUTiming.FetchCycles(33889600, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890148);
            ctx.R0 = 34741492;
            // FUN_0203C118 with the word at 34741492+44. It runs for both accept and cancel.
            ctx.R0 = Loads.Word((ctx.R0 + 44));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472, true);
            ctx.R14 = 33889605;
            Recomp.PushActiveCall(33889604);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889604)) return;
        l_02051D44:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889600, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word((ctx.R0));
            // block + sp+76 (480) with R1 = R6 = 0. The offset that got 1 after drawing now gets
            // 0.
            ctx.R0 = Loads.Word((ctx.R13 + 76));
            ctx.R0 = (ctx.R1 + ctx.R0);
            uint rn_l_28 = ctx.R6;
            uint op2_l_35 = 0;
            uint alu_out_61 = rn_l_28 + op2_l_35;
            ctx.N = ((int)alu_out_61 < 0);
            ctx.Z = (alu_out_61 == 0);
            ctx.C = (alu_out_61 < rn_l_28);
            ctx.V = ((int)((rn_l_28 ^ alu_out_61) & (op2_l_35 ^ alu_out_61)) < 0);
            ctx.R1 = alu_out_61;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33889619;
            Recomp.PushActiveCall(33889618);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889618)) return;
        l_02051D52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889600, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890152);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword((ctx.R0));
            ctx.R0 = 2;
            uint imm_09 = ctx.R0 & ctx.R1;
            ctx.R0 = (imm_09 << 0x10);
            ctx.R0 = (ctx.R0 >> 0x10);
            ctx.Z = (ctx.R0 == 0);
            // Cancel: the 40 call with R6 (0) as arguments, then every slot is released and the
            // routine starts over from the group choice at l_020518DC.
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889648, true);
                goto l_02051D70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889632, 7, true);
            // FUN_020CCAA0(40, 0, 0, 16), with R1 and R2 both taken from R6.
            ctx.R0 = 40;
            ctx.R1 = ctx.R6;
            uint rn_l_29 = ctx.R6;
            uint op2_l_36 = 0;
            uint alu_out_62 = rn_l_29 + op2_l_36;
            ctx.C = (alu_out_62 < rn_l_29);
            ctx.V = ((int)((rn_l_29 ^ alu_out_62) & (op2_l_36 ^ alu_out_62)) < 0);
            ctx.R2 = alu_out_62;
            uint op2_l_37 = 16;
            uint alu_out_63 = op2_l_37;
            ctx.N = ((int)alu_out_63 < 0);
            ctx.Z = (alu_out_63 == 0);
            ctx.R3 = alu_out_63;
            // Fifth argument of the 40 call, also R6 = 0.
            Memory.Write32((ctx.R13), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33889647;
            Recomp.PushActiveCall(33889646);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889646)) return;
        l_02051D6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889632, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890224, true);
            // Then the cancel release loop runs.
            goto l_02051FB0;
        l_02051D70:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889632, 8, true) + CPUTiming.FetchCycles(33889664, 14, true);
            // Accepted: the selected entry's halfword +0 (read as base + index*10) goes to
            // FUN_0203C8C0 with the buffer at sp+132.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890140);
            ctx.R0 = 35276832;
            // Slot of the current page and row, found as in the pick check.
            ctx.R2 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Halfword((ctx.R4 + 52));
            ctx.R1 = (ctx.R0 - 1);
            ctx.R0 = (ctx.R1 << 3);
            ctx.R0 = (ctx.R1 + ctx.R0);
            ctx.R0 = (ctx.R2 + ctx.R0);
            ctx.R1 = (ctx.R0 << 2);
            ctx.R0 = (ctx.R13 + 148);
            ctx.R1 = Loads.Word((ctx.R0 + ctx.R1));
            ctx.R0 = (0);
            ctx.R2 = (uint)(((int)((sbyte)(Memory.Read8((ctx.R1 + ctx.R0))))));
            ctx.R0 = 10;
            ctx.R1 = ctx.R2;
            uint imm_10 = ctx.R0 * ctx.R1;
            ctx.R1 = imm_10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890156);
            ctx.R0 = 34495920;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890156);
            // R2 gets the same table base through a second literal load. R1 is the byte offset
            // index*10, so R2 + R1 reads halfword +0 while R5 keeps the entry address.
            ctx.R2 = 34495920;
            uint rn_l_30 = ctx.R0;
            uint rs_l_10 = ctx.R1;
            uint alu_out_64 = rn_l_30 + rs_l_10;
            ctx.N = ((int)alu_out_64 < 0);
            ctx.Z = (alu_out_64 == 0);
            ctx.C = (alu_out_64 < rn_l_30);
            ctx.V = ((int)((rn_l_30 ^ alu_out_64) & (rs_l_10 ^ alu_out_64)) < 0);
            ctx.R5 = alu_out_64;
            ctx.R1 = Loads.Halfword((ctx.R2 + ctx.R1));
            ctx.R0 = (ctx.R13 + 132);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 33889693;
            Recomp.PushActiveCall(33889692);
            // FUN_0203C8C0 is called with the buffer sp+132 and the entry's halfword +0.
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889692)) return;
        l_02051D9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889664, 2, true) + CPUTiming.FetchCycles(33889696, 1, true);
            ctx.R0 = (ctx.R13 + 132);
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 33889699;
            Recomp.PushActiveCall(33889698);
            // FUN_020750A0 receives the same buffer at sp+132.
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889698)) return;
        l_02051DA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889696, 4, true);
            // R1 = the FUN_020750A0 result and R0 = 10 for FUN_02025A28.
            uint op1_l_02 = ctx.R0;
            uint op2_l_38 = 0;
            uint rn_l_31 = op1_l_02 + op2_l_38;
            ctx.C = (rn_l_31 < op1_l_02);
            ctx.V = ((int)((op1_l_02 ^ rn_l_31) & (op2_l_38 ^ rn_l_31)) < 0);
            ctx.R1 = rn_l_31;
            uint op2_l_39 = 10;
            uint alu_out_65 = op2_l_39;
            ctx.N = ((int)alu_out_65 < 0);
            ctx.Z = (alu_out_65 == 0);
            ctx.R0 = alu_out_65;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33889707;
            Recomp.PushActiveCall(33889706);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889706)) return;
        l_02051DAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889696, 7, true);
            // R0 = record halfword +16 times 100, so a value of 30 gives 3000. R1 = entry byte +9.
            // The FUN_020185E8 result is kept in sp+64 as a threshold.
            ctx.R0 = Loads.Word((ctx.R13 + 24));
            ctx.R1 = Loads.Halfword((ctx.R0 + 16));
            ctx.R0 = 100;
            uint rn_l_32 = ctx.R1;
            uint imm_11 = ctx.R0;
            uint alu_out_66 = rn_l_32 * imm_11;
            ctx.R0 = alu_out_66;
            // The multiply sets N and Z as muls does, leaving C and V as they were.
            ctx.N = ((int)alu_out_66 < 0);
            ctx.Z = (alu_out_66 == 0);
            // R1 = entry byte +9, the second argument of FUN_020185E8.
            ctx.R1 = Memory.Read8((ctx.R5 + 9));
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33889721;
            Recomp.PushActiveCall(33889720);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889720)) return;
        l_02051DB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889696, 4, true);
            // The threshold is saved from R0. R1 of this call is not kept.
            Memory.Write32((ctx.R13 + 64), ctx.R0);
            uint op2_l_40 = 100;
            uint alu_out_67 = op2_l_40;
            ctx.N = ((int)alu_out_67 < 0);
            ctx.Z = (alu_out_67 == 0);
            // FUN_02034920 is called with 100. Its result is compared with the threshold.
            ctx.R0 = alu_out_67;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760, true);
            ctx.R14 = 33889729;
            Recomp.PushActiveCall(33889728);
            Funcs.FUN_02034920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889728)) return;
        l_02051DC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 4, true);
            uint rn_l_33 = ctx.R0;
            ctx.R1 = Loads.Word((ctx.R13 + 64));
            // R7 starts from R6, which is 0, and becomes 1 only when FUN_02034920(100) returns
            // less than the threshold in a signed compare.
            ctx.R7 = ctx.R6;
            uint rs_l_11 = ctx.R1;
            uint alu_out_68 = rn_l_33 - rs_l_11;
            ctx.N = ((int)alu_out_68 < 0);
            ctx.V = ((int)((rn_l_33 ^ rs_l_11) & (rn_l_33 ^ alu_out_68)) < 0);
            if ((ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889738, true);
                goto l_02051DCA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 1, true);
            // A result below the threshold sets R7 = 1 and keeps halfword +0 in sp+48. A threshold
            // of 0 never gives this for a non-negative result.
            ctx.R7 = 1;
        l_02051DCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 4, true);
            // R0 = entry halfword +0, loaded before R7 is tested.
            ctx.R0 = Loads.Halfword((ctx.R5));
            uint rn_l_34 = ctx.R7;
            uint rs_l_12 = 0;
            uint alu_out_69 = rn_l_34 - rs_l_12;
            ctx.N = ((int)alu_out_69 < 0);
            ctx.Z = (alu_out_69 == 0);
            ctx.C = (rn_l_34 >= rs_l_12);
            ctx.V = ((int)((rn_l_34 ^ rs_l_12) & (rn_l_34 ^ alu_out_69)) < 0);
            // sp+48 = entry halfword +0. It is replaced when R7 is 0: 13 for choice 0, 241
            // otherwise. sp+48 is the value that FUN_0203C8C0, FUN_02076444 and FUN_020856F8
            // receive.
            Memory.Write32((ctx.R13 + 48), ctx.R0);
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889760, true);
                goto l_02051DE0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 3, true);
            // With R7 = 0, the group choice picks the replacement value stored at sp+48.
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            uint rn_l_35 = ctx.R0;
            uint op2_l_41 = 0;
            uint alu_out_70 = rn_l_35 - op2_l_41;
            ctx.Z = (alu_out_70 == 0);
            ctx.C = (rn_l_35 >= op2_l_41);
            ctx.V = ((int)((rn_l_35 ^ op2_l_41) & (rn_l_35 ^ alu_out_70)) < 0);
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889756, true);
                goto l_02051DDC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 2, true);
            uint op2_l_42 = 13;
            uint alu_out_71 = op2_l_42;
            ctx.N = ((int)alu_out_71 < 0);
            ctx.Z = (alu_out_71 == 0);
            ctx.R0 = alu_out_71;
            Scheduler.Cycles += CPUTiming.JumpCycles(33889758, true);
            goto l_02051DDE;
        l_02051DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 1, true);
            uint op2_l_43 = 241;
            uint alu_out_72 = op2_l_43;
            ctx.N = ((int)alu_out_72 < 0);
            ctx.Z = (alu_out_72 == 0);
            ctx.R0 = alu_out_72;
        l_02051DDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889728, 1, true);
            Memory.Write32((ctx.R13 + 48), ctx.R0);
        l_02051DE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889760, 4, true);
            // FUN_0203C8C0(sp+132, sp+48), using the same buffer as the call with halfword +0.
            ctx.R1 = Loads.Word((ctx.R13 + 48));
            ctx.R0 = (ctx.R13 + 132);
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 33889769;
            Recomp.PushActiveCall(33889768);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889768)) return;
        l_02051DE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889760, 3, true);
            ctx.R0 = (ctx.R13 + 132);
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 33889775;
            Recomp.PushActiveCall(33889774);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889774)) return;
        l_02051DEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889760, 4, true);
            uint op1_l_03 = ctx.R0;
            uint op2_l_44 = 0;
            uint rn_l_36 = op1_l_03 + op2_l_44;
            ctx.C = (rn_l_36 < op1_l_03);
            ctx.V = ((int)((op1_l_03 ^ rn_l_36) & (op2_l_44 ^ rn_l_36)) < 0);
            // FUN_02025A28 gets 0 and the FUN_020750A0 result.
            ctx.R1 = rn_l_36;
            uint op2_l_45 = 0;
            uint alu_out_73 = op2_l_45;
            ctx.N = ((int)alu_out_73 < 0);
            ctx.Z = (alu_out_73 == 0);
            ctx.R0 = alu_out_73;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33889783;
            Recomp.PushActiveCall(33889782);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889782)) return;
        l_02051DF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889760, 4, true);
            // FUN_02025A28 gets 13 and the record pointer from sp+24.
            ctx.R1 = Loads.Word((ctx.R13 + 24));
            uint op2_l_46 = 13;
            uint alu_out_74 = op2_l_46;
            ctx.N = ((int)alu_out_74 < 0);
            ctx.Z = (alu_out_74 == 0);
            ctx.R0 = alu_out_74;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 33889791;
            Recomp.PushActiveCall(33889790);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889790)) return;
        l_02051DFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889760, 1, true) + CPUTiming.FetchCycles(33889792, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890168);
            ctx.R0 = 34590188;
            uint rs_l_13 = 0;
            ctx.N = ((int)rs_l_13 < 0);
            ctx.Z = (rs_l_13 == 0);
            ctx.R1 = rs_l_13;
            // 0 is written at 34590188+2 again before the closing sequence.
            Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890172);
            // Constant argument for FUN_0203C0D8. The two closing constants also go to
            // FUN_0203C0D8.
            ctx.R0 = 2396653100;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            ctx.R14 = 33889803;
            Recomp.PushActiveCall(33889802);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889802)) return;
        l_02051E0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889792, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            // FUN_0206BF14(block+528, 1, 36). The first draw used block+480 with 33.
            ctx.R0 = 35250668;
            ctx.R2 = 36;
            ctx.R1 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Word((ctx.R13 + 80));
            uint rn_l_37 = ctx.R1;
            uint rs_l_14 = ctx.R0;
            uint alu_out_75 = rn_l_37 + rs_l_14;
            ctx.C = (alu_out_75 < rn_l_37);
            ctx.V = ((int)((rn_l_37 ^ alu_out_75) & (rs_l_14 ^ alu_out_75)) < 0);
            ctx.R0 = alu_out_75;
            uint op2_l_47 = 1;
            uint alu_out_76 = op2_l_47;
            ctx.N = ((int)alu_out_76 < 0);
            ctx.Z = (alu_out_76 == 0);
            ctx.R1 = alu_out_76;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33889819;
            Recomp.PushActiveCall(33889818);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889818)) return;
        l_02051E1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889792, 3, true) + CPUTiming.FetchCycles(33889824, 1, true);
            // R0 = 0 when byte +13 of the record is 6, else 1. It is stored at block+560 below.
            ctx.R0 = Loads.Word((ctx.R13 + 24));
            // Byte +13 of the record, compared with 6.
            ctx.R0 = Memory.Read8((ctx.R0 + 13));
            uint rn_l_38 = ctx.R0;
            uint op2_l_48 = 6;
            uint alu_out_77 = rn_l_38 - op2_l_48;
            ctx.Z = (alu_out_77 == 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889830, true);
                goto l_02051E26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889824, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33889832, true);
            goto l_02051E28;
        l_02051E26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889824, 1, true);
            ctx.R0 = 0;
        l_02051E28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889824, 12, true) + CPUTiming.FetchCycles(33889856, 13, true);
            // Every offset here is added to the block address read fresh from 35250668. The writes
            // are: +560 the flag above, +564 = 0, +568 = 0 as the counter for the loop below, and
            // +572 = R7.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R1 = 35250668;
            ctx.R2 = Loads.Word((ctx.R1));
            ctx.R1 = Loads.Word((ctx.R13 + 96));
            Memory.Write32((ctx.R2 + ctx.R1), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R0 = 35250668;
            ctx.R1 = 0;
            ctx.R2 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Word((ctx.R13 + 92));
            Memory.Write32((ctx.R2 + ctx.R0), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R0 = 35250668;
            ctx.R2 = Loads.Word((ctx.R0));
            ctx.R0 = 142;
            ctx.R0 = (ctx.R0 << 2);
            // 568 is computed inline here instead of being read from the frame.
            Memory.Write32((ctx.R2 + ctx.R0), ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Word((ctx.R13 + 88));
            // block+572 = R7, the 0 or 1 from the threshold test.
            Memory.Write32((ctx.R1 + ctx.R0), ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word((ctx.R0));
            // FUN_0206A638(block+528, 1). The two-pass tail later passes 0 for block+528.
            ctx.R0 = Loads.Word((ctx.R13 + 84));
            uint rn_l_39 = ctx.R1;
            uint rs_l_15 = ctx.R0;
            uint alu_out_78 = rn_l_39 + rs_l_15;
            ctx.C = (alu_out_78 < rn_l_39);
            ctx.V = ((int)((rn_l_39 ^ alu_out_78) & (rs_l_15 ^ alu_out_78)) < 0);
            ctx.R0 = alu_out_78;
            uint op2_l_49 = 1;
            uint alu_out_79 = op2_l_49;
            ctx.N = ((int)alu_out_79 < 0);
            ctx.Z = (alu_out_79 == 0);
            ctx.R1 = alu_out_79;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33889883;
            Recomp.PushActiveCall(33889882);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889882)) return;
        l_02051E5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889856, 2, true);
            ctx.R0 = 0;
            // Exactly 100 passes, with sp+32 running 0 to 99. Each pass makes the 43 call, adds 1
            // to block+568 and calls FUN_020249A8, so block+568 ends at 100. The counter lives in
            // the frame because R4 to R7 are all holding state and R0 to R3 do not survive the
            // calls.
            Memory.Write32((ctx.R13 + 32), ctx.R0);
        l_02051E5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889856, 1, true) + CPUTiming.FetchCycles(33889888, 7, true);
            // Head of the 100-pass loop.
            Recomp.NoteBlock(ctx, 33889886);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33889886);
            }
            ctx.R0 = 0;
            // The fifth-argument word is written again on each pass before FUN_020CCAA0(43, 0, 0,
            // 16).
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = 43;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_50 = 16;
            uint alu_out_80 = op2_l_50;
            ctx.N = ((int)alu_out_80 < 0);
            ctx.Z = (alu_out_80 == 0);
            ctx.R3 = alu_out_80;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33889903;
            Recomp.PushActiveCall(33889902);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889902)) return;
        l_02051E6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889888, 9, true) + CPUTiming.FetchCycles(33889920, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            ctx.R0 = 35250668;
            ctx.R1 = 142;
            ctx.R0 = Loads.Word((ctx.R0));
            ctx.R1 = (ctx.R1 << 2);
            // The block pointer is read again from 35250668 on each pass. block+568 is read,
            // incremented by 1 and stored back.
            ctx.R1 = Loads.Word((ctx.R0 + ctx.R1));
            uint rn_l_40 = ctx.R1;
            uint op2_l_51 = 1;
            uint alu_out_81 = rn_l_40 + op2_l_51;
            ctx.V = ((int)((rn_l_40 ^ alu_out_81) & (op2_l_51 ^ alu_out_81)) < 0);
            ctx.R2 = alu_out_81;
            ctx.R1 = 142;
            uint imm_12 = (ctx.R1 << 2);
            ctx.N = ((int)imm_12 < 0);
            ctx.Z = (imm_12 == 0);
            ctx.C = ((ctx.R1 & 0x40000000) != 0);
            ctx.R1 = imm_12;
            Memory.Write32((ctx.R0 + ctx.R1), ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33889925;
            Recomp.PushActiveCall(33889924);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889924)) return;
        l_02051E84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889920, 5, true);
            // sp+32 is incremented and stored before the test against 100, so it is left at 100.
            ctx.R0 = Loads.Word((ctx.R13 + 32));
            ctx.R0 = (ctx.R0 + 1);
            Memory.Write32((ctx.R13 + 32), ctx.R0);
            uint rn_l_41 = ctx.R0;
            uint op2_l_52 = 100;
            uint alu_out_82 = rn_l_41 - op2_l_52;
            ctx.N = ((int)alu_out_82 < 0);
            ctx.C = (rn_l_41 >= op2_l_52);
            ctx.V = ((int)((rn_l_41 ^ op2_l_52) & (rn_l_41 ^ alu_out_82)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889886, true);
                goto l_02051E5E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889920, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890168);
            ctx.R0 = 34590188;
            ctx.R1 = 1;
            Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
            // R7 is tested here; a non-zero value means the threshold test was met.
            uint rn_l_42 = ctx.R7;
            uint rs_l_16 = 0;
            uint alu_out_83 = rn_l_42 - rs_l_16;
            ctx.Z = (alu_out_83 == 0);
            ctx.C = (rn_l_42 >= rs_l_16);
            ctx.V = ((int)((rn_l_42 ^ rs_l_16) & (rn_l_42 ^ alu_out_83)) < 0);
            // R7 picks the closing call: 44 with constant 1624532736 when R7 is 1, and 216 with
            // 399726486 when R7 is 0. Both then go to FUN_0203C0D8.
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33889964, true);
                goto l_02051EAC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33889920, 4, true) + CPUTiming.FetchCycles(33889952, 4, true);
            ctx.R0 = 0;
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = 44;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_53 = 16;
            uint alu_out_84 = op2_l_53;
            ctx.N = ((int)alu_out_84 < 0);
            ctx.Z = (alu_out_84 == 0);
            ctx.R3 = alu_out_84;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33889961;
            Recomp.PushActiveCall(33889960);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889960)) return;
        l_02051EA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889952, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890176);
            // Constant for FUN_0203C0D8 on the R7 = 1 path.
            ctx.R0 = 1624532736;
            Scheduler.Cycles += CPUTiming.JumpCycles(33889982, true);
            goto l_02051EBE;
        l_02051EAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889952, 8, true);
            ctx.R0 = 0;
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = 216;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint op2_l_54 = 16;
            uint alu_out_85 = op2_l_54;
            ctx.N = ((int)alu_out_85 < 0);
            ctx.Z = (alu_out_85 == 0);
            ctx.R3 = alu_out_85;
            Scheduler.Cycles += CPUTiming.JumpCycles(34392736, true);
            ctx.R14 = 33889981;
            Recomp.PushActiveCall(33889980);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889980)) return;
        l_02051EBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889952, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890180);
            // Constant for the R7 = 0 path, which falls into the shared FUN_0203C0D8 call.
            ctx.R0 = 399726486;
        l_02051EBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889952, 1, true) + CPUTiming.FetchCycles(33889984, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408, true);
            ctx.R14 = 33889987;
            Recomp.PushActiveCall(33889986);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889986)) return;
        l_02051EC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889984, 4, true);
            // The same three halfwords checked at pick time go to FUN_02075C50 with R1 = 1.
            ctx.R0 = Loads.Halfword((ctx.R5 + 2));
            uint op2_l_55 = 1;
            uint alu_out_86 = op2_l_55;
            ctx.N = ((int)alu_out_86 < 0);
            ctx.Z = (alu_out_86 == 0);
            ctx.R1 = alu_out_86;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816, true);
            ctx.R14 = 33889995;
            Recomp.PushActiveCall(33889994);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33889994)) return;
        l_02051ECA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889984, 4, true);
            ctx.R0 = Loads.Halfword((ctx.R5 + 4));
            uint op2_l_56 = 1;
            uint alu_out_87 = op2_l_56;
            ctx.N = ((int)alu_out_87 < 0);
            ctx.Z = (alu_out_87 == 0);
            ctx.R1 = alu_out_87;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816, true);
            ctx.R14 = 33890003;
            Recomp.PushActiveCall(33890002);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890002)) return;
        l_02051ED2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889984, 4, true);
            ctx.R0 = Loads.Halfword((ctx.R5 + 6));
            uint op2_l_57 = 1;
            uint alu_out_88 = op2_l_57;
            ctx.N = ((int)alu_out_88 < 0);
            ctx.Z = (alu_out_88 == 0);
            ctx.R1 = alu_out_88;
            Scheduler.Cycles += CPUTiming.JumpCycles(34036816, true);
            ctx.R14 = 33890011;
            Recomp.PushActiveCall(33890010);
            Funcs.FUN_02075C50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890010)) return;
        l_02051EDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889984, 2, true);
            // Four passes over the bytes at 35256324. -1 (0xFF sign-extended) marks an unused
            // position and is skipped. Any other byte selects record 35265420 + byte*598, so byte
            // 2 gives 35266616. That record is passed by address via sp+108 together with sp+48.
            // R7 becomes 1 the first time FUN_02076444 returns -1, and later results leave it as
            // is.
            ctx.R7 = 0;
            // R5 is the byte position, 0 to 3, within 35256324.
            ctx.R5 = 0;
        l_02051EDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33889984, 1, true) + CPUTiming.FetchCycles(33890016, 5, true);
            // Head of the four-position loop.
            Recomp.NoteBlock(ctx, 33890014);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33890014);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890184);
            ctx.R0 = 35256324;
            ctx.R1 = 0;
            ctx.R0 = (uint)(((int)((sbyte)(Memory.Read8((ctx.R0 + ctx.R5))))));
            // R1 = ~0 = -1, compared with the sign-extended byte.
            ctx.R1 = ~(uint)(ctx.R1);
            uint rn_l_43 = ctx.R0;
            uint op2_l_58 = ctx.R1;
            uint alu_out_89 = rn_l_43 - op2_l_58;
            ctx.Z = (alu_out_89 == 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890062, true);
                goto l_02051F0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890016, 11, true);
            ctx.R1 = Loads.Word((ctx.R13 + 100));
            // R2 = 1 and R3 = 1 are the third and fourth arguments of FUN_02076444.
            ctx.R2 = 1;
            uint rn_l_44 = ctx.R0;
            uint imm_13 = ctx.R1;
            uint alu_out_90 = rn_l_44 * imm_13;
            ctx.R1 = alu_out_90;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890188);
            ctx.R0 = 35265420;
            ctx.R3 = 1;
            uint rn_l_45 = ctx.R0;
            uint rs_l_17 = ctx.R1;
            uint alu_out_91 = rn_l_45 + rs_l_17;
            ctx.N = ((int)alu_out_91 < 0);
            ctx.Z = (alu_out_91 == 0);
            ctx.C = (alu_out_91 < rn_l_45);
            ctx.V = ((int)((rn_l_45 ^ alu_out_91) & (rs_l_17 ^ alu_out_91)) < 0);
            ctx.R0 = alu_out_91;
            Memory.Write32((ctx.R13 + 108), ctx.R0);
            ctx.R1 = Loads.Word((ctx.R13 + 48));
            // R0 = sp+108, the address of the stored record pointer; R1 = sp+48.
            ctx.R0 = (ctx.R13 + 108);
            Scheduler.Cycles += CPUTiming.JumpCycles(34038852, true);
            ctx.R14 = 33890049;
            Recomp.PushActiveCall(33890048);
            Funcs.FUN_02076444(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890048)) return;
        l_02051F00:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890048, 4, true);
            ctx.R1 = 0;
            ctx.R1 = ~(uint)(ctx.R1);
            uint rn_l_46 = ctx.R0;
            uint op2_l_59 = ctx.R1;
            uint alu_out_92 = rn_l_46 - op2_l_59;
            ctx.Z = (alu_out_92 == 0);
            // A result other than -1 leaves R7 untouched.
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890062, true);
                goto l_02051F0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890048, 2, true);
            uint rn_l_61 = ctx.R7;
            ctx.Z = (rn_l_61 == 0);
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890062, true);
                goto l_02051F0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890048, 1, true);
            ctx.R7 = 1;
        l_02051F0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890048, 3, true);
            // Positions with a -1 byte skip the call but still count, so the loop always makes
            // four passes.
            ctx.R5 = (ctx.R5 + 1);
            uint rn_l_47 = ctx.R5;
            uint rs_l_18 = 4;
            uint alu_out_93 = rn_l_47 - rs_l_18;
            ctx.N = ((int)alu_out_93 < 0);
            ctx.V = ((int)((rn_l_47 ^ rs_l_18) & (rn_l_47 ^ alu_out_93)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890014, true);
                goto l_02051EDE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890048, 6, true) + CPUTiming.FetchCycles(33890080, 1, true);
            ctx.R0 = Loads.Word((ctx.R13 + 48));
            ctx.R1 = 1;
            // Only the low 16 bits of sp+48 go to FUN_020856F8.
            ctx.R0 = (ctx.R0 << 0x10);
            uint sh_out_02 = (ctx.R0 >> 0x10);
            ctx.C = ((ctx.R0 & 0x8000) != 0);
            ctx.R0 = sh_out_02;
            uint op2_l_60 = 1;
            uint alu_out_94 = op2_l_60;
            ctx.N = ((int)alu_out_94 < 0);
            ctx.Z = (alu_out_94 == 0);
            // FUN_020856F8 gets the low half of sp+48, 1 and 1.
            ctx.R2 = alu_out_94;
            Scheduler.Cycles += CPUTiming.JumpCycles(34100984, true);
            ctx.R14 = 33890083;
            Recomp.PushActiveCall(33890082);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890082)) return;
        l_02051F22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890080, 5, true);
            // FUN_0207C294 gets the three saved arguments, as FUN_0207C2C0 did before the list was
            // drawn.
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            ctx.R1 = Loads.Word((ctx.R13 + 8));
            ctx.R2 = Loads.Word((ctx.R13 + 12));
            Scheduler.Cycles += CPUTiming.JumpCycles(34062996, true);
            ctx.R14 = 33890093;
            Recomp.PushActiveCall(33890092);
            Funcs.FUN_0207C294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890092)) return;
        l_02051F2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890080, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            uint rn_l_48 = ctx.R0;
            uint op2_l_61 = 0;
            uint alu_out_95 = rn_l_48 - op2_l_61;
            ctx.Z = (alu_out_95 == 0);
            ctx.C = (rn_l_48 >= op2_l_61);
            ctx.V = ((int)((rn_l_48 ^ op2_l_61) & (rn_l_48 ^ alu_out_95)) < 0);
            // Only choice 0 runs the 27 sequence below.
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890134, true);
                goto l_02051F56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890080, 4, true);
            // FUN_020C9EE4 is called with 27 and 0.
            ctx.R0 = 27;
            uint op2_l_62 = 0;
            uint alu_out_96 = op2_l_62;
            ctx.N = ((int)alu_out_96 < 0);
            ctx.Z = (alu_out_96 == 0);
            ctx.R1 = alu_out_96;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540, true);
            ctx.R14 = 33890107;
            Recomp.PushActiveCall(33890106);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890106)) return;
        l_02051F3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890080, 3, true) + CPUTiming.FetchCycles(33890112, 6, true);
            // Low byte of the FUN_020C9EE4 result plus 1, wrapped to 8 bits: 5 gives 6 and 255
            // gives 0. The same value goes to FUN_0203D1BC with 3 and to FUN_020C9F60 with 27 and
            // 0.
            ctx.R0 = (ctx.R0 << 0x18);
            ctx.R0 = (ctx.R0 >> 0x18);
            ctx.R0 = (ctx.R0 + 1);
            ctx.R0 = (ctx.R0 << 0x18);
            // R5 keeps the wrapped byte across FUN_0203D1BC for FUN_020C9F60.
            ctx.R5 = (ctx.R0 >> 0x18);
            uint rn_l_49 = ctx.R5;
            uint op2_l_63 = 0;
            uint alu_out_97 = rn_l_49 + op2_l_63;
            ctx.C = (alu_out_97 < rn_l_49);
            ctx.V = ((int)((rn_l_49 ^ alu_out_97) & (op2_l_63 ^ alu_out_97)) < 0);
            ctx.R0 = alu_out_97;
            uint op2_l_64 = 3;
            uint alu_out_98 = op2_l_64;
            ctx.N = ((int)alu_out_98 < 0);
            ctx.Z = (alu_out_98 == 0);
            ctx.R1 = alu_out_98;
            Scheduler.Cycles += CPUTiming.JumpCycles(33804732, true);
            ctx.R14 = 33890125;
            Recomp.PushActiveCall(33890124);
            Funcs.FUN_0203D1BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890124)) return;
        l_02051F4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890112, 5, true);
            uint rn_l_50 = ctx.R5;
            uint op2_l_65 = 0;
            uint alu_out_99 = rn_l_50 + op2_l_65;
            ctx.C = (alu_out_99 < rn_l_50);
            ctx.V = ((int)((rn_l_50 ^ alu_out_99) & (op2_l_65 ^ alu_out_99)) < 0);
            ctx.R0 = alu_out_99;
            ctx.R1 = 27;
            uint op2_l_66 = 0;
            uint alu_out_100 = op2_l_66;
            ctx.N = ((int)alu_out_100 < 0);
            ctx.Z = (alu_out_100 == 0);
            ctx.R2 = alu_out_100;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381664, true);
            ctx.R14 = 33890135;
            Recomp.PushActiveCall(33890134);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890134)) return;
        l_02051F56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890112, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890164);
            // R0 = the address 35250668, loaded before the jump. l_02051F90 reads the block
            // pointer through it.
            ctx.R0 = 35250668;
            // The branch target is the next block, so only its cost is charged and execution falls
            // through.
            Scheduler.Cycles += CPUTiming.JumpCycles(33890192, true);
        l_02051F90:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890176, 6, true);
            // FUN_0206A638(block+528, 0), with the offset taken from sp+104.
            ctx.R1 = Loads.Word((ctx.R0));
            ctx.R0 = Loads.Word((ctx.R13 + 104));
            uint rn_l_51 = ctx.R1;
            uint op2_l_67 = ctx.R0;
            uint alu_out_101 = rn_l_51 + op2_l_67;
            ctx.C = (alu_out_101 < rn_l_51);
            ctx.V = ((int)((rn_l_51 ^ alu_out_101) & (op2_l_67 ^ alu_out_101)) < 0);
            ctx.R0 = alu_out_101;
            uint op2_l_68 = 0;
            uint alu_out_102 = op2_l_68;
            ctx.N = ((int)alu_out_102 < 0);
            ctx.Z = (alu_out_102 == 0);
            ctx.R1 = alu_out_102;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33890205;
            Recomp.PushActiveCall(33890204);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890204)) return;
        l_02051F9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890176, 1, true);
            // Two passes of FUN_020249A8. R5 counts 2, then 1, and the loop continues while the
            // decremented value is above 0 (Z clear and N == V).
            uint op2_l_69 = 2;
            uint alu_out_103 = op2_l_69;
            ctx.N = ((int)alu_out_103 < 0);
            ctx.Z = (alu_out_103 == 0);
            ctx.R5 = alu_out_103;
        l_02051F9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890176, 1, true) + CPUTiming.FetchCycles(33890208, 1, true);
            Recomp.NoteBlock(ctx, 33890206);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33890206);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33890211;
            Recomp.PushActiveCall(33890210);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890210)) return;
        l_02051FA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 3, true);
            // R5 goes from 2 to 1, so the loop runs again. From 1 to 0 Z is set and the loop
            // stops, so FUN_020249A8 runs twice.
            ctx.R5 = (ctx.R5 - 1);
            uint rn_l_52 = ctx.R5;
            uint op2_l_70 = 0;
            uint alu_out_104 = rn_l_52 - op2_l_70;
            ctx.N = ((int)alu_out_104 < 0);
            ctx.Z = (alu_out_104 == 0);
            ctx.C = (rn_l_52 >= op2_l_70);
            ctx.V = ((int)((rn_l_52 ^ op2_l_70) & (rn_l_52 ^ alu_out_104)) < 0);
            if ((ctx.Z == false && ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890206, true);
                goto l_02051F9E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 2, true);
            uint rn_l_53 = ctx.R7;
            uint op2_l_71 = 0;
            uint alu_out_105 = rn_l_53 - op2_l_71;
            ctx.Z = (alu_out_105 == 0);
            ctx.C = (rn_l_53 >= op2_l_71);
            ctx.V = ((int)((rn_l_53 ^ op2_l_71) & (rn_l_53 ^ alu_out_105)) < 0);
            // R7 from the four-position loop decides how the list comes back. Any -1 result (R7 =
            // 1) rebuilds everything from l_02051A3A, with the page back at 1. Otherwise only the
            // rows of the current page are redrawn from l_02051A8A, keeping the page and the
            // object in R4.
            if ((ctx.Z == false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890222, true);
                goto l_02051FAE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 1, true);
            // R7 = 0: only the rows are redrawn.
            Scheduler.Cycles += CPUTiming.JumpCycles(33888906, true);
            goto l_02051A8A;
        l_02051FAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 1, true);
            // R7 = 1: full redraw.
            Scheduler.Cycles += CPUTiming.JumpCycles(33888826, true);
            goto l_02051A3A;
        l_02051FB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 3, true);
            // Cancel release: R6 runs from 0 up to the count in sp+20. Each non-zero slot goes to
            // FUN_0205211C and is then zeroed, so the exit loop never releases it a second time if
            // the next group choice leaves.
            ctx.R5 = (ctx.R13 + 148);
            // R7 = 0 is the value stored into each freed slot.
            ctx.R7 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890246, true);
            goto l_02051FC6;
        l_02051FB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 4, true);
            // Head of the cancel release loop.
            Recomp.NoteBlock(ctx, 33890230);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33890230);
            }
            // R4 = byte offset R6*4. The page object in R4 is dropped here, and the restart sets
            // R4 again before using it.
            ctx.R4 = (ctx.R6 << 2);
            ctx.R0 = Loads.Word((ctx.R5 + ctx.R4));
            uint rn_l_54 = ctx.R0;
            uint op2_l_72 = 0;
            uint alu_out_106 = rn_l_54 - op2_l_72;
            ctx.N = ((int)alu_out_106 < 0);
            ctx.Z = (alu_out_106 == 0);
            ctx.C = (rn_l_54 >= op2_l_72);
            ctx.V = ((int)((rn_l_54 ^ op2_l_72) & (rn_l_54 ^ alu_out_106)) < 0);
            if ((ctx.Z != false)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890244, true);
                goto l_02051FC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890208, 1, true) + CPUTiming.FetchCycles(33890240, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890588, true);
            ctx.R14 = 33890243;
            Recomp.PushActiveCall(33890242);
            // FUN_0205211C receives the slot pointer in R0.
            Funcs.FUN_0205211C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890242)) return;
        l_02051FC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890240, 1, true);
            // The slot is zeroed through R5 + R4. R4 keeps its value across the call as a
            // preserved register.
            Memory.Write32((ctx.R5 + ctx.R4), ctx.R7);
        l_02051FC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890240, 1, true);
            ctx.R6 = (ctx.R6 + 1);
        l_02051FC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890240, 3, true);
            // The bound is reloaded on each pass because R0 carries slot values and call results.
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            uint rn_l_58 = ctx.R6;
            uint rs_l_21 = ctx.R0;
            uint alu_out_113 = rn_l_58 - rs_l_21;
            ctx.N = ((int)alu_out_113 < 0);
            ctx.V = ((int)((rn_l_58 ^ rs_l_21) & (rn_l_58 ^ alu_out_113)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890230, true);
                goto l_02051FB6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890240, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890344);
            ctx.R0 = 35250668;
            // FUN_0206A638(block + 528, 0), with 528 built as 33<<4.
            ctx.R1 = Loads.Word((ctx.R0));
            ctx.R0 = 33;
            ctx.R0 = (ctx.R0 << 4);
            uint rn_l_59 = ctx.R1;
            uint op2_l_77 = ctx.R0;
            uint alu_out_114 = rn_l_59 + op2_l_77;
            ctx.C = (alu_out_114 < rn_l_59);
            ctx.V = ((int)((rn_l_59 ^ alu_out_114) & (op2_l_77 ^ alu_out_114)) < 0);
            ctx.R0 = alu_out_114;
            uint op2_l_78 = 0;
            uint alu_out_115 = op2_l_78;
            ctx.N = ((int)alu_out_115 < 0);
            ctx.Z = (alu_out_115 == 0);
            ctx.R1 = alu_out_115;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33890269;
            Recomp.PushActiveCall(33890268);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890268)) return;
        l_02051FDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890240, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33888476, true);
            // Back to the restart point, which sets R4 to 0 before any slot is written.
            goto l_020518DC;
        l_02051FDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890240, 1, true) + CPUTiming.FetchCycles(33890272, 2, true);
            // Final release over the same range. Slots are not zeroed here because the frame is
            // dropped on return.
            ctx.R4 = (ctx.R13 + 148);
            // R4 is the slot base and R5 the index; both keep their values across FUN_0205211C.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33890290, true);
            goto l_02051FF2;
        l_02051FE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890272, 4, true);
            // Head of the final release loop.
            Recomp.NoteBlock(ctx, 33890276);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33890276);
            }
            ctx.R0 = (ctx.R5 << 2);
            ctx.R0 = Loads.Word((ctx.R4 + ctx.R0));
            uint rn_l_60 = ctx.R0;
            uint op2_l_79 = 0;
            uint alu_out_116 = rn_l_60 - op2_l_79;
            ctx.N = ((int)alu_out_116 < 0);
            ctx.Z = (alu_out_116 == 0);
            ctx.C = (rn_l_60 >= op2_l_79);
            ctx.V = ((int)((rn_l_60 ^ op2_l_79) & (rn_l_60 ^ alu_out_116)) < 0);
            if ((ctx.Z != false)) {
                // A zero slot costs only the branch, then goes to the increment at l_02051FF0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33890288, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33890272, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33890588, true);
                ctx.R14 = 33890289;
                Recomp.PushActiveCall(33890288);
                // A non-zero slot goes to FUN_0205211C in R0.
                Funcs.FUN_0205211C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890288)) return;
            }
        l_02051FF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890272, 1, true);
            ctx.R5 = (ctx.R5 + 1);
        l_02051FF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890272, 3, true);
            // The loop bound is sp+20, not the 19-slot size.
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            uint rn_l_55 = ctx.R5;
            uint rs_l_19 = ctx.R0;
            uint alu_out_107 = rn_l_55 - rs_l_19;
            ctx.N = ((int)alu_out_107 < 0);
            ctx.C = (rn_l_55 >= rs_l_19);
            ctx.V = ((int)((rn_l_55 ^ rs_l_19) & (rn_l_55 ^ alu_out_107)) < 0);
            if ((ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33890276, true);
                goto l_02051FE4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33890272, 4, true) + CPUTiming.FetchCycles(33890304, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890348);
            ctx.R0 = 34590188;
            ctx.R1 = 1;
            // 1 is written back at 34590188+2 before leaving.
            Memory.Write16((ctx.R0 + 2), (ushort)(ctx.R1));
            uint op2_l_73 = 0;
            uint alu_out_108 = op2_l_73;
            ctx.N = ((int)alu_out_108 < 0);
            ctx.Z = (alu_out_108 == 0);
            ctx.R0 = alu_out_108;
            Scheduler.Cycles += CPUTiming.JumpCycles(33936688, true);
            ctx.R14 = 33890309;
            Recomp.PushActiveCall(33890308);
            // FUN_0205D530(0) on exit, the same call made before each scan.
            Funcs.FUN_0205D530(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890308)) return;
        l_02052004:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890304, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33890344);
            // R5 keeps the address 35250668 for the second call; R4 = 30<<4 = 480.
            ctx.R5 = 35250668;
            ctx.R4 = 30;
            ctx.R0 = Loads.Word((ctx.R5));
            ctx.R4 = (ctx.R4 << 4);
            uint rn_l_56 = ctx.R0;
            uint rs_l_20 = ctx.R4;
            uint alu_out_109 = rn_l_56 + rs_l_20;
            ctx.C = (alu_out_109 < rn_l_56);
            ctx.V = ((int)((rn_l_56 ^ alu_out_109) & (rs_l_20 ^ alu_out_109)) < 0);
            ctx.R0 = alu_out_109;
            uint op2_l_74 = 0;
            uint alu_out_110 = op2_l_74;
            ctx.N = ((int)alu_out_110 < 0);
            ctx.Z = (alu_out_110 == 0);
            ctx.R1 = alu_out_110;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33890325;
            Recomp.PushActiveCall(33890324);
            // FUN_0206A638(block+480, 0).
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890324)) return;
        l_02052014:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890304, 6, true);
            ctx.R0 = Loads.Word((ctx.R5));
            // 480 + 48 = 528. The block pointer is read again through R5.
            ctx.R4 = (ctx.R4 + 48);
            uint rn_l_57 = ctx.R0;
            uint op2_l_75 = ctx.R4;
            uint alu_out_111 = rn_l_57 + op2_l_75;
            ctx.C = (alu_out_111 < rn_l_57);
            ctx.V = ((int)((rn_l_57 ^ alu_out_111) & (op2_l_75 ^ alu_out_111)) < 0);
            ctx.R0 = alu_out_111;
            uint op2_l_76 = 0;
            uint alu_out_112 = op2_l_76;
            ctx.N = ((int)alu_out_112 < 0);
            ctx.Z = (alu_out_112 == 0);
            ctx.R1 = alu_out_112;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33890337;
            Recomp.PushActiveCall(33890336);
            // FUN_0206A638(block+528, 0).
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890336)) return;
        l_02052020:
            Scheduler.Cycles += CPUTiming.FetchCycles(33890336, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33890341;
            Recomp.PushActiveCall(33890340);
            // FUN_020249A8 is the last call before the epilogue.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890340)) return;
        // The extra 1 charged in this block matches the 1 charged on entry.
        l_02052024:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33890336, 2, true);
            // Releases the 468-byte frame, then pops r4-r7 and the return word. The pop leaves sp
            // 20 bytes higher, at the caller's value.
            ctx.R13 = (ctx.R13 + 0x1d4);
            uint r13_5 = ctx.R13;
            uint addr_l = r13_5;
            // The pop reads from the sp restored above, which is the lowest address of the push
            // area.
            ctx.R4 = Memory.Read32(addr_l);
            ctx.R5 = Memory.Read32(addr_l + 4);
            ctx.R6 = Memory.Read32(addr_l + 8);
            ctx.R7 = Memory.Read32(addr_l + 12);
            // ret is the word the prologue stored from R14. If nothing wrote that stack word it
            // equals up, apart from bit 0.
            uint ret = Memory.Read32(addr_l + 16);
            // The five consecutive loads get the sequential discount.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_l, 5, false);
            // sp is back at the caller's value.
            ctx.R13 = (r13_5 + 20);
            // The return jump cost uses bit 0 of ret as the Thumb flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            // The return word popped from the frame is compared with the R14 seen on entry, with
            // the Thumb bit masked off on both sides. Equal means an ordinary return. A different
            // value means the stack word at sp+16 of the push area was rewritten while the routine
            // ran, and control follows that address instead of returning. Block starts of this
            // routine are reached through the switch; anything else goes through IndirectJump.
            if ((ret & ~(uint)(1)) != up) {
                // slot is assigned only on the IndirectJump path.
                uint slot;
                // Every case is a block start of this routine. Landing on one continues with the
                // registers just restored by the pop, the state the guest would have after loading
                // that address into PC.
                switch ((ret & ~(uint)(1))) {
                // 33888448 = 0x020518C0. Each case maps an address back to its label.
                case 33888448: goto l_020518C0;
                case 33888476: goto l_020518DC;
                case 33888528: goto l_02051910;
                case 33888556: goto l_0205192C;
                case 33888560: goto l_02051930;
                case 33888568: goto l_02051938;
                case 33888628: goto l_02051974;
                case 33888630: goto l_02051976;
                case 33888642: goto l_02051982;
                case 33888648: goto l_02051988;
                case 33888662: goto l_02051996;
                case 33888690: goto l_020519B2;
                case 33888710: goto l_020519C6;
                case 33888712: goto l_020519C8;
                case 33888826: goto l_02051A3A;
                case 33888858: goto l_02051A5A;
                case 33888860: goto l_02051A5C;
                case 33888906: goto l_02051A8A;
                case 33888912: goto l_02051A90;
                case 33888948: goto l_02051AB4;
                case 33888958: goto l_02051ABE;
                case 33888976: goto l_02051AD0;
                case 33889114: goto l_02051B5A;
                case 33889168: goto l_02051B90;
                case 33889188: goto l_02051BA4;
                case 33889190: goto l_02051BA6;
                case 33889204: goto l_02051BB4;
                case 33889308: goto l_02051C1C;
                case 33889318: goto l_02051C26;
                case 33889336: goto l_02051C38;
                case 33889358: goto l_02051C4E;
                case 33889438: goto l_02051C9E;
                case 33889552: goto l_02051D10;
                case 33889576: goto l_02051D28;
                case 33889580: goto l_02051D2C;
                case 33889596: goto l_02051D3C;
                case 33889648: goto l_02051D70;
                case 33889738: goto l_02051DCA;
                case 33889756: goto l_02051DDC;
                case 33889758: goto l_02051DDE;
                case 33889760: goto l_02051DE0;
                case 33889830: goto l_02051E26;
                case 33889832: goto l_02051E28;
                case 33889886: goto l_02051E5E;
                case 33889964: goto l_02051EAC;
                case 33889982: goto l_02051EBE;
                case 33890014: goto l_02051EDE;
                case 33890062: goto l_02051F0E;
                case 33890134: goto l_02051F56;
                case 33890192: goto l_02051F90;
                case 33890206: goto l_02051F9E;
                case 33890222: goto l_02051FAE;
                case 33890224: goto l_02051FB0;
                case 33890230: goto l_02051FB6;
                case 33890244: goto l_02051FC4;
                case 33890246: goto l_02051FC6;
                case 33890270: goto l_02051FDE;
                case 33890276: goto l_02051FE4;
                case 33890288: goto l_02051FF0;
                case 33890290: goto l_02051FF2;
                }
                // Reached only when the popped return word matches none of the block starts in the
                // switch. Addresses from 33888410 up to 33890351 lie inside this routine, just
                // below FUN_02052030 at 33890352, but do not start a block, so they throw instead
                // of being jumped into. The unsigned subtraction tests both ends at once. ret =
                // 33888400 gives 33888400 - 33888410, which wraps to 4294967286 and fails the <
                // 1942 test, so it goes to IndirectJump. The entry address 33888408 itself is also
                // below the range and takes that path.
                if (((ret & ~(uint)(1)) - 33888410) < 1942u) throw Recomp.JumpError("FUN_02051898", 33890342, ret);
                // slot keeps R14 as it was before the indirect jump, and TailJump receives it
                // together with the entry return address up.
                slot = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, slot, up);
            }
            // Bit 5 of CPSR is the Thumb state flag. 0xffffffdf clears only that bit, and it is
            // refilled from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ret & 1) << 5), 0xff);
        }
    }
}
