/*
 * Runs an ARM7 routine on the RecompContext register file. The caller's R0 is a record pointer
 * kept in R9, and the routine fills halfword fields of that record from a shared block reached
 * through the pointer stored at 0x027f0288. It saves R4–R10 and R14 on the guest stack, checks a
 * halfword index against a limit, picks a path from the mode halfword at R7+18, calls helpers
 * through one fixed push/call/pop pattern, and pops the saved registers to return. Every call site
 * has a label right after it, so a pending resume can re-enter the routine mid-way. Block costs
 * are added to Scheduler.Cycles, and events are serviced once the count reaches
 * Scheduler.NextEvent.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // address: 0x027f00f8
        public static void FUN_027F00F8(RecompContext ctx) {
            Recomp.NoteEntry(0x027f00f8);
            // The caller's return address with the low (Thumb) bit cleared; the epilogue compares
            // the popped R14 with it to tell a plain return from a jump elsewhere.
            uint sm = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, the prologue is skipped and control jumps to the label whose
            // address TakePendingResume accepts. Each listed address is either the R14 value set
            // just before a call or a branch target, so execution continues exactly where it
            // stopped.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027f013c)) goto L0;
                if (Recomp.TakePendingResume(0x027f014c)) goto L1;
                if (Recomp.TakePendingResume(0x027f0154)) goto L2;
                if (Recomp.TakePendingResume(0x027f015c)) goto L3;
                if (Recomp.TakePendingResume(0x027f0160)) goto L4;
                if (Recomp.TakePendingResume(0x027f018c)) goto L5;
                if (Recomp.TakePendingResume(0x027f0190)) goto L6;
                if (Recomp.TakePendingResume(0x027f01d4)) goto L7;
                if (Recomp.TakePendingResume(0x027f01f0)) goto L8;
                if (Recomp.TakePendingResume(0x027f01fc)) goto L9;
                if (Recomp.TakePendingResume(0x027f0208)) goto L10;
                if (Recomp.TakePendingResume(0x027f021c)) goto L11;
                if (Recomp.TakePendingResume(0x027f0240)) goto L12;
                if (Recomp.TakePendingResume(0x027f0244)) goto L13;
                if (Recomp.TakePendingResume(0x027f0250)) goto L14;
                if (Recomp.TakePendingResume(0x027f025c)) goto L15;
                if (Recomp.TakePendingResume(0x027f0264)) goto L16;
                if (Recomp.TakePendingResume(0x027f0274)) goto L17;
                if (Recomp.TakePendingResume(0x027f0278)) goto L18;
                if (Recomp.TakePendingResume(0x027f027c)) goto L19;
                if (Recomp.TakePendingResume(0x027f0280)) goto L20;
            }

            // The entry block is charged up front; if that brings the count to or past NextEvent,
            // HandleEvents runs before any guest state changes.
            Scheduler.Cycles += 70;
            Recomp.NoteBlock(ctx, 0x027f00f8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027f00f8);
            // Pushes R4–R10 and R14 as a full-descending store: R4 goes to SP-32 and R14 to SP-4.
            // SP is lowered by 32 only after all eight writes, matching the pop order at L20.
            uint ln = ctx.R13;
            uint lm = ln - 32;
            Memory.Write32(lm, ctx.R4);
            Memory.Write32(lm + 4, ctx.R5);
            Memory.Write32(lm + 8, ctx.R6);
            Memory.Write32(lm + 12, ctx.R7);
            Memory.Write32(lm + 16, ctx.R8);
            Memory.Write32(lm + 20, ctx.R9);
            Memory.Write32(lm + 24, ctx.R10);
            Memory.Write32(lm + 28, ctx.R14);
            // Eight consecutive words are written, so the SequentialSaving credit for a run of 8
            // is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lm, 8);
            ctx.R13 = ln - 32;
            // R5 holds the address of a pointer cell. R4 is loaded from it once here, while L4 and
            // L11 read the cell through R5 again.
            ctx.R5 = Loads.Word(0x027f0288);
            // The incoming R0 stays in R9 for the whole routine; every record field below is an
            // offset from R9, and later calls get it in R0, R1 or R2. The code reads R4–R9 after
            // calls, so it depends on callees preserving them as the ARM calling convention
            // requires.
            ctx.R9 = ctx.R0;
            // ldr r4, [r5, #0x00000000]
            ctx.R4 = Loads.Word(ctx.R5);
            // ldrh r1, [r9, #0x00000016]
            ctx.R1 = Loads.Halfword(ctx.R9 + 22);
            // Limit word from the literal at 0x027f028c, compared with the halfword at R9+22.
            ctx.R0 = Loads.Word(0x027f028c);
            // add r6, r4, #0x00000344
            ctx.R6 = ctx.R4 + 836;
            // Emulates CMP: N and Z come from the difference, C is set when no borrow occurs (tn
            // >= to unsigned), and V is set when the operands differ in sign and the result's sign
            // differs from tn.
            uint tn = ctx.R1;
            uint to = ctx.R0;
            uint tp = tn - to;
            ctx.N = (int)tp < 0;
            ctx.Z = tp == 0;
            ctx.C = tn >= to;
            ctx.V = (int)((tn ^ to) & (tn ^ tp)) < 0;
            // add r7, r4, #0x0000031c
            ctx.R7 = ctx.R4 + 796;
            // mov r10, #0x00000000
            ctx.R10 = 0;
            // C set with Z clear is the unsigned "higher" condition. For example, a halfword of 10
            // against a limit of 8 gives 2, C true and Z false, so the routine returns 5. Equal
            // values set Z and fall through.
            if (ctx.C && !ctx.Z) {
                // movhi r0, #0x00000005
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto L20;
            }
            Scheduler.Cycles += 14;
            // ldrh r0, [r7, #0x00000012]
            ctx.R0 = Loads.Halfword(ctx.R7 + 18);
            // Compares the mode halfword at R7+18 with 1. Any other value takes L3 and reads R8
            // from R6+136 instead of calling out.
            uint tq = ctx.R0;
            uint tr = 1;
            uint ts = tq - tr;
            ctx.N = (int)ts < 0;
            ctx.Z = ts == 0;
            ctx.C = tq >= tr;
            ctx.V = (int)((tq ^ tr) & (tq ^ ts)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L3;
            }
            Scheduler.Cycles += 8;
            // add r0, r9, #0x00000028
            ctx.R0 = ctx.R9 + 40;
            Scheduler.Cycles += 22;
            // bl 0x027ec428
            ctx.R14 = 0x027f013c;
            Recomp.PushActiveCall(0x027f013c);
            Funcs.FUN_027EC428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f013c))
                return;
        L0:
            Scheduler.Cycles += 12;
            // mov r8, r0
            ctx.R8 = ctx.R0;
            // R8 holds the value returned by FUN_027EC428; 255 sends the routine to L2, which
            // returns 10.
            uint tt = ctx.R8;
            // cmp r8, #0x000000ff
            uint tu = 255;
            uint tv = tt - tu;
            ctx.N = (int)tv < 0;
            ctx.Z = tv == 0;
            ctx.C = tt >= tu;
            ctx.V = (int)((tt ^ tu) & (tt ^ tv)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L2;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            // bl 0x027ecb04
            ctx.R14 = 0x027f014c;
            Recomp.PushActiveCall(0x027f014c);
            // R0 still equals R8 here, so FUN_027ECB04 receives the same value.
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f014c))
                return;
        // Only a result of exactly 64 goes on to L4 with R8; any other result falls into L2.
        L1:
            Scheduler.Cycles += 8;
            // cmp r0, #0x00000040
            uint tw = ctx.R0;
            uint tx = 64;
            uint ty = tw - tx;
            ctx.N = (int)ty < 0;
            ctx.Z = ty == 0;
            ctx.C = tw >= tx;
            ctx.V = (int)((tw ^ tx) & (tw ^ ty)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L4;
            }
        // Returns 10 in R0 through the shared epilogue.
        L2:
            Scheduler.Cycles += 8;
            // mov r0, #0x0000000a
            ctx.R0 = 10;
            Scheduler.Cycles += 22;
            goto L20;
        // Modes other than 1 take the stored halfword at R6+136 as R8 without the two checks
        // above.
        L3:
            Scheduler.Cycles += 6;
            // ldrh r8, [r6, #0x00000088]
            ctx.R8 = Loads.Halfword(ctx.R6 + 136);
        // R8 is written to R9+18, and the low 16 bits of the word at (*R5)+1004 go to R9+20; the
        // cell at R5 is read again here.
        L4:
            Scheduler.Cycles += 70;
            // strh r8, [r9, #0x00000012]
            Memory.Write16(ctx.R9 + 18, (ushort)ctx.R8);
            // ldr r1, [r5, #0x00000000]
            ctx.R1 = Loads.Word(ctx.R5);
            // ldrh r0, [r9, #0x0000001e]
            ctx.R0 = Loads.Halfword(ctx.R9 + 30);
            // ldr r1, [r1, #0x000003ec]
            ctx.R1 = Loads.Word(ctx.R1 + 1004);
            // Only the low byte of the halfword at R9+30 is tested, but the full halfword is what
            // gets stored. So 0x0100 counts as zero and leads to FUN_027ECBC4, while 0x0105 is
            // copied to R9+32 and R9+30 is cleared with R10, which holds 0.
            uint tz = ctx.R0 & 255;
            ctx.N = (int)tz < 0;
            ctx.Z = tz == 0;
            // strh r1, [r9, #0x00000014]
            Memory.Write16(ctx.R9 + 20, (ushort)ctx.R1);
            // The store to R9+20 leaves the flags untouched, so these conditional stores still see
            // the Z set by the AND above.
            if (!ctx.Z == true) {
                Scheduler.Cycles += 14;
                // strneh r0, [r9, #0x00000020]
                Memory.Write16(ctx.R9 + 32, (ushort)ctx.R0);
            }
            if (!ctx.Z == true) {
                Scheduler.Cycles += 14;
                // strneh r10, [r9, #0x0000001e]
                Memory.Write16(ctx.R9 + 30, (ushort)ctx.R10);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L6;
            }
            // When the byte was zero, R9+32 is filled from FUN_027ECBC4 called with R8 instead.
            Scheduler.Cycles += 8;
            // mov r0, r8
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 22;
            // bl 0x027ecbc4
            ctx.R14 = 0x027f018c;
            Recomp.PushActiveCall(0x027f018c);
            Funcs.FUN_027ECBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f018c))
                return;
        L5:
            Scheduler.Cycles += 18;
            // strh r0, [r9, #0x00000020]
            Memory.Write16(ctx.R9 + 32, (ushort)ctx.R0);
        // A zero halfword at R9+22 selects the defaults below. The compare needs only Z because
        // only EQ/NE conditions follow.
        L6:
            Scheduler.Cycles += 38;
            // ldrh r1, [r9, #0x00000016]
            ctx.R1 = Loads.Halfword(ctx.R9 + 22);
            // cmp r1, #0x00000000
            uint ua = ctx.R1;
            ctx.Z = ua == 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += 2;
                // ldrheq r1, [r6, #0x0000008a]
                ctx.R1 = Loads.Halfword(ctx.R6 + 138);
            }
            // moveq r0, #0x0000001c
            ctx.R0 = ctx.Z ? 28 : ctx.R0;
            // orreq r1, r1, #0x00000040
            ctx.R1 = ctx.Z ? (ctx.R1 | 64) : ctx.R1;
            // Clears bit 14 (mask 0xFFFFBFFF) after bit 6 was set. R9+36 thus gets the halfword
            // from R6+138 with bit 6 forced on and bit 14 forced off, and R9+34 gets 28.
            ctx.R1 = ctx.Z ? (ctx.R1 & 4294950911) : ctx.R1;
            if (ctx.Z == true) {
                Scheduler.Cycles += 14;
                // strheq r1, [r9, #0x00000024]
                Memory.Write16(ctx.R9 + 36, (ushort)ctx.R1);
            }
            if (ctx.Z == true) {
                Scheduler.Cycles += 14;
                // strheq r0, [r9, #0x00000022]
                Memory.Write16(ctx.R9 + 34, (ushort)ctx.R0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            }
            else {
                // For a non-zero index, R9+36 copies R6+138 unchanged. R9+34 becomes the index
                // plus 28 when the halfword at R7+24 is zero, or plus 36 otherwise; an index of
                // 100 gives 128 or 136.
                Scheduler.Cycles += 50;
                // ldrh r0, [r6, #0x0000008a]
                ctx.R0 = Loads.Halfword(ctx.R6 + 138);
                // strh r0, [r9, #0x00000024]
                Memory.Write16(ctx.R9 + 36, (ushort)ctx.R0);
                // ldrh r0, [r7, #0x00000018]
                ctx.R0 = Loads.Halfword(ctx.R7 + 24);
                uint ub = ctx.R0;
                // cmp r0, #0x00000000
                ctx.Z = ub == 0;
                // addeq r0, r1, #0x0000001c
                ctx.R0 = ctx.Z ? (ctx.R1 + 28) : ctx.R0;
                // strheq r0, [r9, #0x00000022]
                if (ctx.Z == true) {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R9 + 34, (ushort)ctx.R0);
                }
                // addne r0, r1, #0x00000024
                ctx.R0 = !ctx.Z ? (ctx.R1 + 36) : ctx.R0;
                // strneh r0, [r9, #0x00000022]
                if (!ctx.Z == true) {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R9 + 34, (ushort)ctx.R0);
                }
            }
        // The mode halfword is read again: 1 falls into L8, 2 or 3 go to L13, and any other value
        // goes to L19 and returns 129.
        L7:
            Scheduler.Cycles += 14;
            // ldrh r0, [r7, #0x00000012]
            ctx.R0 = Loads.Halfword(ctx.R7 + 18);
            uint uc = ctx.R0;
            uint ud = 1;
            uint ue = uc - ud;
            ctx.N = (int)ue < 0;
            ctx.Z = ue == 0;
            ctx.C = uc >= ud;
            ctx.V = (int)((uc ^ ud) & (uc ^ ue)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            }
            else {
                Scheduler.Cycles += 12;
                uint uf = ctx.R0;
                uint ug = 2;
                uint uh = uf - ug;
                ctx.N = (int)uh < 0;
                ctx.Z = uh == 0;
                ctx.C = uf >= ug;
                ctx.V = (int)((uf ^ ug) & (uf ^ uh)) < 0;
                // The compare with 3 runs only when the value was not 2, so Z ends up set for
                // either 2 or 3.
                if (!ctx.Z) {
                    uint ui = ctx.R0;
                    uint uj = 3;
                    uint uk = ui - uj;
                    ctx.N = (int)uk < 0;
                    ctx.Z = uk == 0;
                    ctx.C = ui >= uj;
                    ctx.V = (int)((ui ^ uj) & (ui ^ uk)) < 0;
                }
                if (ctx.Z == true) {
                    Scheduler.Cycles += 22;
                    goto L13;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto L19;
            }
        // Mode 1 calls FUN_027EAC68 twice, first with (R9+52, R9+46), then with (R9+46, R6+100).
        L8:
            Scheduler.Cycles += 12;
            // add r0, r9, #0x00000034
            ctx.R0 = ctx.R9 + 52;
            // add r1, r9, #0x0000002e
            ctx.R1 = ctx.R9 + 46;
            Scheduler.Cycles += 22;
            // bl 0x027eac68
            ctx.R14 = 0x027f01fc;
            Recomp.PushActiveCall(0x027f01fc);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f01fc))
                return;
        L9:
            Scheduler.Cycles += 12;
            // add r0, r9, #0x0000002e
            ctx.R0 = ctx.R9 + 46;
            // add r1, r6, #0x00000064
            ctx.R1 = ctx.R6 + 100;
            Scheduler.Cycles += 22;
            // bl 0x027eac68
            ctx.R14 = 0x027f0208;
            Recomp.PushActiveCall(0x027f0208);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f0208))
                return;
        // A non-zero R8 joins the mode 2/3 tail at L15 by way of L12. A zero R8 calls FUN_027EC610
        // with R4+512 and the record.
        L10:
            Scheduler.Cycles += 8;
            // cmp r8, #0x00000000
            uint ul = ctx.R8;
            uint um = 0;
            uint un = ul - um;
            ctx.N = (int)un < 0;
            ctx.Z = un == 0;
            ctx.C = ul >= um;
            ctx.V = (int)((ul ^ um) & (ul ^ un)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 12;
            // mov r1, r9
            ctx.R1 = ctx.R9;
            // add r0, r4, #0x00000200
            ctx.R0 = ctx.R4 + 512;
            Scheduler.Cycles += 22;
            // bl 0x027ec610
            ctx.R14 = 0x027f021c;
            Recomp.PushActiveCall(0x027f021c);
            Funcs.FUN_027EC610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f021c))
                return;
        // Tests whether the halfword at (*R5)+1330 has any bit that is clear in the halfword at
        // (*R5)+1334. For example, 0x0005 against 0x0004 leaves bit 0, so the routine returns 129
        // at once; if every bit is covered, FUN_027F09CC is called with 2 before returning 129.
        L11:
            Scheduler.Cycles += 34;
            // ldr r0, [r5, #0x00000000]
            ctx.R0 = Loads.Word(ctx.R5);
            // add r0, r0, #0x00000500
            ctx.R0 = ctx.R0 + 1280;
            // ldrh r1, [r0, #0x00000036]
            ctx.R1 = Loads.Halfword(ctx.R0 + 54);
            // ldrh r2, [r0, #0x00000032]
            ctx.R2 = Loads.Halfword(ctx.R0 + 50);
            // mvn r0, r1
            ctx.R0 = ~ctx.R1;
            // tst r2, r0
            uint uo = ctx.R2 & ctx.R0;
            ctx.N = (int)uo < 0;
            ctx.Z = uo == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L19;
            }
            Scheduler.Cycles += 8;
            // mov r0, #0x00000002
            ctx.R0 = 2;
            Scheduler.Cycles += 22;
            goto L18;
        L12:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L15;
        // Modes 2 and 3 call FUN_027EAC68 with (R9+52, R9+40) and then (R9+40, R6+100), then
        // continue into L15.
        L13:
            Scheduler.Cycles += 12;
            // add r0, r9, #0x00000034
            ctx.R0 = ctx.R9 + 52;
            // add r1, r9, #0x00000028
            ctx.R1 = ctx.R9 + 40;
            Scheduler.Cycles += 22;
            // bl 0x027eac68
            ctx.R14 = 0x027f0250;
            Recomp.PushActiveCall(0x027f0250);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f0250))
                return;
        L14:
            Scheduler.Cycles += 12;
            // add r0, r9, #0x00000028
            ctx.R0 = ctx.R9 + 40;
            // add r1, r6, #0x00000064
            ctx.R1 = ctx.R6 + 100;
            Scheduler.Cycles += 22;
            // bl 0x027eac68
            ctx.R14 = 0x027f025c;
            Recomp.PushActiveCall(0x027f025c);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f025c))
                return;
        // Shared tail: FUN_027EC66C gets R9+16, FUN_037F88E0 gets R4+512, R4+404 and the record,
        // and FUN_027F09CC gets 0.
        L15:
            Scheduler.Cycles += 8;
            // add r0, r9, #0x00000010
            ctx.R0 = ctx.R9 + 16;
            Scheduler.Cycles += 22;
            // bl 0x027ec66c
            ctx.R14 = 0x027f0264;
            Recomp.PushActiveCall(0x027f0264);
            Funcs.FUN_027EC66C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f0264))
                return;
        L16:
            Scheduler.Cycles += 16;
            // mov r2, r9
            ctx.R2 = ctx.R9;
            // add r0, r4, #0x00000200
            ctx.R0 = ctx.R4 + 512;
            // add r1, r4, #0x00000194
            ctx.R1 = ctx.R4 + 404;
            Scheduler.Cycles += 4;
            // bl 0x037f88e0
            ctx.R14 = 0x027f0274;
            Recomp.PushActiveCall(0x027f0274);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f0274))
                return;
        L17:
            Scheduler.Cycles += 4;
            // mov r0, #0x00000000
            ctx.R0 = 0;
        // Reached with R0 either 0 from L17 or 2 from L11, which becomes FUN_027F09CC's argument.
        L18:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            // bl 0x027f09cc
            ctx.R14 = 0x027f027c;
            Recomp.PushActiveCall(0x027f027c);
            Funcs.FUN_027F09CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027f027c))
                return;
        L19:
            Scheduler.Cycles += 4;
            // Paths through L18 or L19 return 129 whatever FUN_027F09CC left in R0. The direct
            // jumps from the index check and from L2 reach L20 with 5 or 10 instead.
            ctx.R0 = 129;
        L20:
            Scheduler.Cycles += 10;
            // ldm sp!, {r4, r5, r6, r7, r8, r9, r10, pc}
            uint ur = ctx.R13;
            // Pops the eight words pushed at entry in the same order. The last goes into R14
            // because the PC load is handled as a jump to that value, and SP rises by 32.
            uint uq = ur;
            ctx.R4 = Memory.Read32(uq);
            ctx.R5 = Memory.Read32(uq + 4);
            ctx.R6 = Memory.Read32(uq + 8);
            ctx.R7 = Memory.Read32(uq + 12);
            ctx.R8 = Memory.Read32(uq + 16);
            ctx.R9 = Memory.Read32(uq + 20);
            ctx.R10 = Memory.Read32(uq + 24);
            ctx.R14 = Memory.Read32(uq + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uq, 8);
            ctx.R13 = ur + 32;
            uint us = ctx.R14;
            // JumpCycles is told whether the target's low bit is set, that is, whether it is a
            // Thumb address.
            Scheduler.Cycles += CPUTiming.JumpCycles(us, (us & 1) != 0);
            // A popped address equal to the caller's link value is a normal return.
            if ((us & 0xFFFFFFFE) == sm) {
                goto L21;
            }
            // Any other target is matched against addresses of labels inside this routine, with
            // two levels of range checks before each switch.
            uint ut = us & 0xFFFFFFFE;
            if (ut <= 0x027f01f0) {
                if (ut <= 0x027f0160) {
                    switch (ut) {
                    case 0x027f0154:
                        goto L2;
                    case 0x027f015c:
                        goto L3;
                    case 0x027f0160:
                        goto L4;
                    }
                }
                else {
                    switch (ut) {
                    case 0x027f0190:
                        goto L6;
                    case 0x027f01d4:
                        goto L7;
                    case 0x027f01f0:
                        goto L8;
                    }
                }
            }
            else {
                if (ut <= 0x027f025c) {
                    switch (ut) {
                    case 0x027f0240:
                        goto L12;
                    case 0x027f0244:
                        goto L13;
                    case 0x027f025c:
                        goto L15;
                    }
                }
                else {
                    switch (ut) {
                    case 0x027f0278:
                        goto L18;
                    case 0x027f027c:
                        goto L19;
                    case 0x027f0280:
                        goto L20;
                    }
                }
            }
            // The unsigned subtraction wraps for addresses below 0x027f00fa, so one compare covers
            // 0x027f00fa to 0x027f0287. A target there that matched no label cannot be continued
            // and raises JumpError.
            if (ut - 0x027f00fa < 398) {
                throw Recomp.JumpError(
                    nameof(FUN_027F00F8), 0x027f0284, us);
            }
            // Targets outside the routine go through IndirectJump; TailJump then receives the
            // popped R14 value saved beforehand and the entry link value sm.
            uint uu = ctx.R14;
            Recomp.IndirectJump(ctx, us);
            Recomp.TailJump(ctx, uu, sm);
        // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the return address, passing 0xFF
        // as the mask, so a return to a Thumb caller resumes in Thumb state.
        L21:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0b11111111);
            return;
        }
    }
}
