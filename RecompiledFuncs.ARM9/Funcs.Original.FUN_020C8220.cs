/*
 * Runs one emulated routine whose R0 points at a structure. If the word at offset 148 is zero, bit
 * 0 of the word 104 bytes into what it points to is clear, or the word at offset 132 is nonzero,
 * it passes the word at offset 104 to FUN_020936EC, clears that word, sets the byte at offset 100
 * and returns 0. Otherwise it calls a routine through the structure's table, copies fields into
 * the returned record, counts down offset 152, may mark bits at offsets 112 and 116, and returns 1
 * only when FUN_020C4A70 yields zero.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using Mem = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 020c8220 - unknown
        public static void FUN_020C8220(RecompContext ctx) {
            // NoteEntry and the resume checks come before any cycles are charged, so a resumed
            // call skips the register saves below and continues at whichever label
            // TakePendingResume accepts.
            Recomp.NoteEntry(34374176);
            // The caller's return address with bit 0, the Thumb bit, cleared. Each exit compares
            // the popped return address with it to tell a plain return from a jump elsewhere.
            uint dispatcherRa = ctx.R14 &~ 1u;
            // Labelled points are tried only while a resume is pending, and in the listed order.
            // The first one TakePendingResume accepts is entered directly. If none matches,
            // execution starts at the top as normal.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34374202)) goto L_020c82fa;
                if (Recomp.TakePendingResume(34374204)) goto L_020c82fc;
                if (Recomp.TakePendingResume(34374208)) goto L_020c8300;
                if (Recomp.TakePendingResume(34374214)) goto L_020c8306;
                if (Recomp.TakePendingResume(34374226)) goto L_020c8312;
                if (Recomp.TakePendingResume(34374242)) goto L_020c8322;
                if (Recomp.TakePendingResume(34374254)) goto L_020c832e;
                if (Recomp.TakePendingResume(34374262)) goto L_020c8336;
                if (Recomp.TakePendingResume(34374296)) goto L_020c8358;
                if (Recomp.TakePendingResume(34374324)) goto L_020c8374;
                if (Recomp.TakePendingResume(34374350)) goto L_020c838e;
                if (Recomp.TakePendingResume(34374366)) goto L_020c839e;
                if (Recomp.TakePendingResume(34374406)) goto L_020c83c6;
                if (Recomp.TakePendingResume(34374412)) goto L_020c83cc;
                if (Recomp.TakePendingResume(34374432)) goto L_020c83e0;
                if (Recomp.TakePendingResume(34374440)) goto L_020c83e8;
                if (Recomp.TakePendingResume(34374464)) goto L_020c8400;
                if (Recomp.TakePendingResume(34374476)) goto L_020c840c;
                if (Recomp.TakePendingResume(34374482)) goto L_020c8412;
                if (Recomp.TakePendingResume(34374484)) goto L_020c8414;
                if (Recomp.TakePendingResume(34374492)) goto L_020c841c;
                if (Recomp.TakePendingResume(34374498)) goto L_020c8422;
                if (Recomp.TakePendingResume(34374506)) goto L_020c842a;
            }
            // Charges the fetch of the first six instructions. If the count has reached NextEvent,
            // HandleEvents runs before the stack is touched. The loop heads at L_020c8358 and
            // L_020c83cc repeat this check, so a long copy or table walk still lets due events
            // run.
            Scheduler.Cycles += CPUTiming.FetchCycles(34374176, 6, true);
            Recomp.NoteBlock(ctx, 34374176);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34374176);
            // Pushes R3–R7 and R14 as six words below the old stack pointer, with the lowest
            // register at the lowest address, then lowers R13 by 24. Every exit below reads them
            // back from the same layout.
            uint sp_maskret_020c8220 = ctx.R13;
            uint sp_020c8220 = sp_maskret_020c8220 - 24;
            Mem.Write32(sp_020c8220, ctx.R3);
            Mem.Write32(sp_020c8220 + 4, ctx.R4);
            Mem.Write32(sp_020c8220 + 8, ctx.R5);
            Mem.Write32(sp_020c8220 + 12, ctx.R6);
            Mem.Write32(sp_020c8220 + 16, ctx.R7);
            Mem.Write32(sp_020c8220 + 20, ctx.R14);
            // Multi-word stores and loads take a SequentialSaving amount off the running count
            // instead of adding a separate cost per word. The same pattern follows each pop and
            // each copy pass below.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_020c8220, 6, true);
            ctx.R13 = sp_maskret_020c8220 - 24;
            // R4 keeps the structure pointer passed in R0 for the rest of the routine, because R0
            // is reused for every intermediate value and call argument.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 148;
            ctx.R0 = Loads.Word(ctx.R0);
            // When comparing with zero, C always ends up set and V clear, so only Z and N carry
            // information. All four are still written so the emulated flags stay complete.
            uint lhs_1 = ctx.R0;
            uint rhs_1 = 0;
            uint res_1 = lhs_1 - rhs_1;
            ctx.N = (int)res_1 < 0;
            ctx.Z = res_1 == 0;
            ctx.C = lhs_1 >= rhs_1;
            ctx.V = ((lhs_1 ^ rhs_1) & (lhs_1 ^ res_1)) >> 31 != 0;
            // A zero word at offset 148 goes straight to the path that clears offset 104 and
            // returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374208, true);
                goto L_020c8300;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374176, 5, true);
            ctx.R0 = Loads.Word(ctx.R0 + 104);
            // Shifting left and then logically right by 31 isolates bit 0 of the word at offset
            // 104 of the object, giving 0 or 1. For example, 0x00000007 becomes 1 and 0x00000006
            // becomes 0.
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint res_2 = ctx.R0 - 1;
            ctx.Z = res_2 == 0;
            // Turns that bit into a 0/1 value in R0. A clear bit lands on L_020c82fa with 0, a set
            // bit falls through with 1, and both meet at L_020c82fc.
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374202, true);
                goto L_020c82fa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374176, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34374204, true);
            ctx.R0 = 1;
            goto L_020c82fc;
            L_020c82fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374176, 1, true);
            ctx.R0 = 0;
            L_020c82fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374176, 2, true);
            // A zero value falls into L_020c8300 just like a zero word at offset 148. Only a set
            // bit continues to L_020c8312.
            uint lhs_3 = ctx.R0;
            uint rhs_3 = 0;
            uint res_3 = lhs_3 - rhs_3;
            ctx.N = (int)res_3 < 0;
            ctx.Z = res_3 == 0;
            ctx.C = lhs_3 >= rhs_3;
            ctx.V = ((lhs_3 ^ rhs_3) & (lhs_3 ^ res_3)) >> 31 != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374226, true);
                goto L_020c8312;
            }
            L_020c8300:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374208, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
            ctx.R14 = 0x020c8247;
            Recomp.PushActiveCall((uint)34374214);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            // While unwinding, TryResumeAt decides whether execution picks up at L_020c8306. If it
            // refuses, this routine returns at once without popping its saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8246)) return;
            L_020c8306:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374208, 6, true);
            // Clears the word at offset 104 and stores 1 into the byte at offset 100. R0 stays 0,
            // and that is the value this path returns.
            ctx.R0 = 0;
            Mem.Write32(ctx.R4 + 104, ctx.R0);
            ctx.R1 = 1;
            // R4 is moved to offset 100 only to address the byte store. Its value is lost right
            // after, because the pop reloads R4.
            uint lhs_4 = ctx.R4;
            uint rhs_4 = 100;
            uint res_4 = lhs_4 + rhs_4;
            ctx.N = (int)res_4 < 0;
            ctx.Z = res_4 == 0;
            ctx.C = res_4 < lhs_4;
            ctx.V = ((lhs_4 ^ res_4) & (rhs_4 ^ res_4)) >> 31 != 0;
            ctx.R4 = res_4;
            Mem.Write8(ctx.R4, (byte)ctx.R1);
            // Pops the six saved words. R3–R7 are restored, the saved R14 becomes the return
            // target tmp_r14, and R13 is raised by 24 to undo the push.
            uint sp_maskret_2002eac = ctx.R13;
            uint sp_2002eac = sp_maskret_2002eac;
            ctx.R3 = Mem.Read32(sp_2002eac);
            ctx.R4 = Mem.Read32(sp_2002eac + 4);
            ctx.R5 = Mem.Read32(sp_2002eac + 8);
            ctx.R6 = Mem.Read32(sp_2002eac + 12);
            ctx.R7 = Mem.Read32(sp_2002eac + 16);
            uint tmp_r14 = Mem.Read32(sp_2002eac + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2002eac, 6, false);
            ctx.R13 = sp_maskret_2002eac + 24;
            // The jump cost depends on bit 0 of tmp_r14, the Thumb flag of the return address.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r14, (tmp_r14 & 1) != 0);
            uint tmp_1;
            // Any return address other than the caller's is handled here. A known label is entered
            // directly, an unlisted address in the checked range throws JumpError, and anything
            // else goes to IndirectJump and then TailJump.
            if ((tmp_r14 &~ 1u) != dispatcherRa) {
                tmp_1 = tmp_r14 &~ 1u;
                if (tmp_1 == 34374202) goto L_020c82fa;
                if (tmp_1 == 34374204) goto L_020c82fc;
                if (tmp_1 == 34374208) goto L_020c8300;
                if (tmp_1 == 34374226) goto L_020c8312;
                if (tmp_1 == 34374254) goto L_020c832e;
                if (tmp_1 == 34374262) goto L_020c8336;
                if (tmp_1 == 34374296) goto L_020c8358;
                if (tmp_1 == 34374324) goto L_020c8374;
                if (tmp_1 == 34374350) goto L_020c838e;
                if (tmp_1 == 34374366) goto L_020c839e;
                if (tmp_1 == 34374412) goto L_020c83cc;
                if (tmp_1 == 34374432) goto L_020c83e0;
                if (tmp_1 == 34374440) goto L_020c83e8;
                if (tmp_1 == 34374482) goto L_020c8412;
                if (tmp_1 == 34374484) goto L_020c8414;
                if (tmp_1 == 34374492) goto L_020c841c;
                if (tmp_1 == 34374506) goto L_020c842a;
                // The unsigned subtraction wraps for addresses below 0x020c8222, so this rejects
                // only 0x020c8222 through 0x020c8373 inclusive. For example, 0x020c8374 gives
                // exactly 0x152 and passes on to IndirectJump.
                if ((tmp_r14 &~ 1u) - 0x020c8222 < 0x152) throw Recomp.JumpError("FUN_020C8220", 34374224, tmp_r14);
                // The current R14 is captured before IndirectJump runs, so TailJump receives it
                // together with dispatcherRa.
                tmp_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_r14);
                Recomp.TailJump(ctx, tmp_1, dispatcherRa);
            }
            // On a plain return, bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the
            // popped address. Every other bit under the 0xFF mask is written back with its current
            // value.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_r14 & 1) << 5), 0xFF);
            return;

            // Reached only when bit 0 was set. A nonzero word at offset 132 takes the same
            // clear-and-return-0 sequence as L_020c8300, while zero continues to the table call at
            // L_020c832e.
            L_020c8312:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374208, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 132;
            ctx.R0 = Loads.Word(ctx.R0);
            uint lhs_5 = ctx.R0;
            uint rhs_5 = 0;
            uint res_5 = lhs_5 - rhs_5;
            ctx.N = (int)res_5 < 0;
            ctx.Z = res_5 == 0;
            ctx.C = lhs_5 >= rhs_5;
            ctx.V = ((lhs_5 ^ rhs_5) & (lhs_5 ^ res_5)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374254, true);
                goto L_020c832e;
            }
            // The steps from here to the return repeat those after L_020c8300: FUN_020936EC gets
            // offset 104, the word is cleared, the byte at offset 100 becomes 1, and 0 is
            // returned. Only the resume and JumpError addresses differ.
            Scheduler.Cycles += CPUTiming.FetchCycles(34374208, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34374240, 1, true);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
            ctx.R14 = 0x020c8263;
            Recomp.PushActiveCall((uint)34374242);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8262)) return;
            L_020c8322:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374240, 6, true);
            ctx.R0 = 0;
            Mem.Write32(ctx.R4 + 104, ctx.R0);
            ctx.R1 = 1;
            uint lhs_6 = ctx.R4;
            uint rhs_6 = 100;
            uint res_6 = lhs_6 + rhs_6;
            ctx.N = (int)res_6 < 0;
            ctx.Z = res_6 == 0;
            ctx.C = res_6 < lhs_6;
            ctx.V = ((lhs_6 ^ res_6) & (rhs_6 ^ res_6)) >> 31 != 0;
            ctx.R4 = res_6;
            Mem.Write8(ctx.R4, (byte)ctx.R1);
            uint sp_maskret_2002f44 = ctx.R13;
            uint sp_2002f44 = sp_maskret_2002f44;
            ctx.R3 = Mem.Read32(sp_2002f44);
            ctx.R4 = Mem.Read32(sp_2002f44 + 4);
            ctx.R5 = Mem.Read32(sp_2002f44 + 8);
            ctx.R6 = Mem.Read32(sp_2002f44 + 12);
            ctx.R7 = Mem.Read32(sp_2002f44 + 16);
            tmp_r14 = Mem.Read32(sp_2002f44 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2002f44, 6, false);
            ctx.R13 = sp_maskret_2002f44 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r14, (tmp_r14 & 1) != 0);
            if ((tmp_r14 &~ 1u) != dispatcherRa) {
                tmp_1 = tmp_r14 &~ 1u;
                if (tmp_1 == 34374202) goto L_020c82fa;
                if (tmp_1 == 34374204) goto L_020c82fc;
                if (tmp_1 == 34374208) goto L_020c8300;
                if (tmp_1 == 34374226) goto L_020c8312;
                if (tmp_1 == 34374254) goto L_020c832e;
                if (tmp_1 == 34374262) goto L_020c8336;
                if (tmp_1 == 34374296) goto L_020c8358;
                if (tmp_1 == 34374324) goto L_020c8374;
                if (tmp_1 == 34374350) goto L_020c838e;
                if (tmp_1 == 34374366) goto L_020c839e;
                if (tmp_1 == 34374412) goto L_020c83cc;
                if (tmp_1 == 34374432) goto L_020c83e0;
                if (tmp_1 == 34374440) goto L_020c83e8;
                if (tmp_1 == 34374482) goto L_020c8412;
                if (tmp_1 == 34374484) goto L_020c8414;
                if (tmp_1 == 34374492) goto L_020c841c;
                if (tmp_1 == 34374506) goto L_020c842a;
                if ((tmp_r14 &~ 1u) - 0x020c8222 < 0x152) throw Recomp.JumpError("FUN_020C8220", 34374252, tmp_r14);
                tmp_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_r14);
                Recomp.TailJump(ctx, tmp_1, dispatcherRa);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_r14 & 1) << 5), 0xFF);
            return;

            // Adding zero to R4 both copies the pointer into R0 and sets flags. The called routine
            // is the word at offset 12 of the table whose address is the structure's first word,
            // and the structure itself is passed in R0.
            L_020c832e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374240, 4, true);
            uint lhs_7 = ctx.R4;
            uint rhs_7 = 0;
            uint res_7 = lhs_7 + rhs_7;
            ctx.N = (int)res_7 < 0;
            ctx.Z = res_7 == 0;
            ctx.C = res_7 < lhs_7;
            ctx.V = ((lhs_7 ^ res_7) & (rhs_7 ^ res_7)) >> 31 != 0;
            ctx.R0 = res_7;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint callTarget = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
            ctx.R14 = 0x020c8277;
            // LookupFunc resolves the loaded address at run time. Unlike the direct calls, no
            // PushActiveCall brackets this call, and the unwinding check resumes at L_020c8336.
            Recomp.LookupFunc(callTarget)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8276)) return;
            L_020c8336:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374240, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34374272, 1, true);
            // The record returned in R0 is kept in R5. Its word at offset 44 is saved in R6 before
            // any copy, and L_020c839e writes that value back.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            ctx.R6 = Loads.Word(ctx.R5 + 44);
            // Reads the byte at offset 8 of the object at offset 104. The values 1, 5, 6 and 7
            // each take the short copy at L_020c8374, and any other value takes the full copy.
            ctx.R0 = Mem.Read8(ctx.R0 + 8);
            uint res_8 = ctx.R0 - 1;
            ctx.Z = res_8 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374324, true);
                goto L_020c8374;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374272, 2, true);
            uint res_9 = ctx.R0 - 5;
            ctx.Z = res_9 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374324, true);
                goto L_020c8374;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374272, 2, true);
            uint res_10 = ctx.R0 - 6;
            ctx.Z = res_10 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374324, true);
                goto L_020c8374;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374272, 2, true);
            uint res_11 = ctx.R0 - 7;
            ctx.Z = res_11 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374324, true);
                goto L_020c8374;
            }
            // Set-up for the full copy: R3 is the source, read from the structure's word at offset
            // 140; R7 is the destination record R5; and R2 is a count of six eight-byte steps.
            Scheduler.Cycles += CPUTiming.FetchCycles(34374272, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 140;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R7 = ctx.R5;
            ctx.R2 = 6;
            // Each pass moves two words from R3 to R7 and advances both pointers by 8. Six passes
            // therefore copy 48 bytes, offsets 0 to 47 of the record, including offset 44.
            L_020c8358:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374272, 4, true);
            Recomp.NoteBlock(ctx, 34374296);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34374296);
            uint sp_maskret_2002f60 = ctx.R3;
            uint sp_2002f60 = sp_maskret_2002f60;
            ctx.R0 = Mem.Read32(sp_2002f60);
            ctx.R1 = Mem.Read32(sp_2002f60 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_2002f60, 2, false);
            ctx.R3 = sp_maskret_2002f60 + 8;
            uint maskcas_2002f6c = ctx.R7;
            uint casvaddr_2002f6c = maskcas_2002f6c;
            Mem.Write32(casvaddr_2002f6c, ctx.R0);
            Mem.Write32(casvaddr_2002f6c + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(casvaddr_2002f6c, 2, true);
            ctx.R7 = maskcas_2002f6c + 8;
            // R2 counts down 6, 5, 4, 3, 2, 1, and the pass that brings it to 0 leaves the loop.
            ctx.R0 = ctx.R2 - 1;
            ctx.Z = ctx.R0 == 0;
            ctx.R2 = ctx.R0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374296, true);
                goto L_020c8358;
            }
            // Offset 44 now holds the copied word, and the word at offset 144 of the structure is
            // added to it.
            Scheduler.Cycles += CPUTiming.FetchCycles(34374304, 9, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 144;
            ctx.R1 = Loads.Word(ctx.R5 + 44);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            Mem.Write32(ctx.R5 + 44, ctx.R0);
            // N differing from V after comparing with zero means the signed word at offset 16 is
            // negative. In that case the negation at L_020c838e is skipped; otherwise it runs.
            ctx.R2 = Loads.Word(ctx.R5 + 16);
            uint lhs_12 = ctx.R2;
            uint rhs_12 = 0;
            uint res_12 = lhs_12 - rhs_12;
            ctx.N = (int)res_12 < 0;
            ctx.V = ((lhs_12 ^ rhs_12) & (lhs_12 ^ res_12)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374366, true);
                goto L_020c839e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374304, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34374350, true);
            goto L_020c838e;
            L_020c8374:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374304, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34374336, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 140;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Mem.Write32(ctx.R5 + 36, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 140;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 40);
            Mem.Write32(ctx.R5 + 40, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R5 + 16);
            uint lhs_13 = ctx.R2;
            uint rhs_13 = 0;
            uint res_13 = lhs_13 - rhs_13;
            ctx.N = (int)res_13 < 0;
            ctx.V = ((lhs_13 ^ rhs_13) & (lhs_13 ^ res_13)) >> 31 != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374366, true);
                goto L_020c839e;
            }
            L_020c838e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374336, 8, true);
            // Multiplying by ~0, which is 0xFFFFFFFF or -1, negates both words. For example, 10 at
            // offset 16 becomes 0xFFFFFFF6 (-10), and zero stays zero. Offset 12 is negated
            // whatever its sign.
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            ctx.R1 = ctx.R2;
            uint tmp_2 = ctx.R0 * ctx.R1;
            ctx.R1 = tmp_2;
            Mem.Write32(ctx.R5 + 16, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            uint tmp_3 = ctx.R1 * ctx.R0;
            ctx.R0 = tmp_3;
            Mem.Write32(ctx.R5 + 12, ctx.R0);
            L_020c839e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374336, 1, true);
            // Both copy paths meet here, and offset 44 of the record gets back the value saved in
            // R6 before the copies.
            Scheduler.Cycles += CPUTiming.FetchCycles(34374368, 12, true);
            ctx.R0 = ctx.R4;
            Mem.Write32(ctx.R5 + 44, ctx.R6);
            ctx.R0 = ctx.R0 + 152;
            // Post-decrements the word at offset 152. R2 keeps the old value and the stored value
            // is one less, so a count of 0 is stored as 0xFFFFFFFF.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 152;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 - 1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 152;
            Mem.Write32(ctx.R0, ctx.R1);
            uint lhs_14 = ctx.R2;
            uint rhs_14 = 0;
            uint res_14 = lhs_14 - rhs_14;
            ctx.Z = res_14 == 0;
            ctx.C = lhs_14 >= rhs_14;
            ctx.V = ((lhs_14 ^ rhs_14) & (lhs_14 ^ res_14)) >> 31 != 0;
            // Only an old count of zero runs the bit-marking pass. Any other count goes straight
            // to the final FUN_020C4A70 test.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374492, true);
                goto L_020c841c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374368, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34374400, 3, true);
            // FUN_02098F24 receives the word at offset 104 with R1–R3 zeroed. R5 is also zeroed
            // here, and it serves as the index into the byte table in the loop that follows the
            // call.
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            ctx.R1 = 0;
            ctx.R2 = 0;
            ctx.R3 = 0;
            ctx.R5 = 0;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34180900, true);
            ctx.R14 = 0x020c8307;
            Recomp.PushActiveCall((uint)34374406);
            Funcs.FUN_02098F24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8306)) return;
            L_020c83c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374400, 3, true);
            // R6 and R7 both hold 1, the bit that is shifted into place for the low and the high
            // mask word.
            ctx.R7 = 1;
            ctx.R6 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34374484, true);
            goto L_020c8414;
            // Loop body for one nonzero table byte in R1. The byte is first stored at offset 7 of
            // the object at offset 104, then read back to choose a bit.
            L_020c83cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374400, 6, true);
            Recomp.NoteBlock(ctx, 34374412);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34374412);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            Mem.Write8(ctx.R0 + 7, (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = Mem.Read8(ctx.R0 + 7);
            uint lhs_15 = ctx.R0;
            uint rhs_15 = 32;
            // A byte below 32 selects word 0 at offset 112 with bit 1 << byte. A byte of 32 or
            // more selects word 1 at offset 116 with 1 << (byte - 32). For example, 5 gives 0x20
            // in word 0, and 35 gives 0x8 in word 1.
            ctx.C = lhs_15 >= rhs_15;
            if (ctx.C == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374432, true);
                goto L_020c83e0;
            }
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374400, 4, true);
            uint lhs_16 = ctx.R6;
            uint rhs_16 = 0;
            uint res_16 = lhs_16 + rhs_16;
            ctx.C = res_16 < lhs_16;
            ctx.R3 = res_16;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFF);
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34374440, true);
            goto L_020c83e8;
            L_020c83e0:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374432, 4, true);
            ctx.R0 = ctx.R0 - 32;
            uint lhs_17 = ctx.R7;
            uint rhs_17 = 0;
            uint res_17 = lhs_17 + rhs_17;
            ctx.C = res_17 < lhs_17;
            ctx.R3 = res_17;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFF);
            ctx.R0 = ctx.R7;
            L_020c83e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374432, 6, true);
            // R0 is the word index, 0 or 1. It is scaled by 4 and added to R4, so R2 + 112
            // addresses offset 112 or 116.
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R4;
            ctx.R2 = ctx.R2 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2 + 112);
            uint lhs_18 = ctx.R3;
            uint rhs_18 = 0;
            uint res_18 = lhs_18 + rhs_18;
            ctx.C = res_18 < lhs_18;
            ctx.V = ((lhs_18 ^ res_18) & (rhs_18 ^ res_18)) >> 31 != 0;
            ctx.R1 = res_18;
            // If the bit is already set, the calls are skipped and the loop moves on to the next
            // byte. A byte repeated in the table therefore triggers the calls at most once while
            // its bit stays set.
            uint res_19 = ctx.R1 & ctx.R0;
            ctx.Z = res_19 == 0;
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374482, true);
                goto L_020c8412;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34374432, 6, true);
            // Sets the bit, stores the mask, and passes the same byte to FUN_02098988. A zero
            // result also skips to the next byte.
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Mem.Write32(ctx.R2 + 112, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = Mem.Read8(ctx.R0 + 7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34179464, true);
            ctx.R14 = 0x020c8341;
            Recomp.PushActiveCall((uint)34374464);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8340)) return;
            L_020c8400:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374464, 2, true);
            uint lhs_20 = ctx.R0;
            uint rhs_20 = 0;
            uint res_20 = lhs_20 - rhs_20;
            ctx.Z = res_20 == 0;
            ctx.C = lhs_20 >= rhs_20;
            ctx.V = ((lhs_20 ^ rhs_20) & (lhs_20 ^ res_20)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374482, true);
                goto L_020c8412;
            }
            // For a nonzero result, FUN_02092380 is called with R0 = 0 and R1 = the word at offset
            // 104. FUN_020A2284 is then called with that word in R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(34374464, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 104);
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34153344, true);
            ctx.R14 = 0x020c834d;
            Recomp.PushActiveCall((uint)34374476);
            Funcs.FUN_02092380(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c834c)) return;
            L_020c840c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374464, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 104);
            Scheduler.Cycles += CPUTiming.JumpCycles(34218628, true);
            ctx.R14 = 0x020c8353;
            Recomp.PushActiveCall((uint)34374482);
            Funcs.FUN_020A2284(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8352)) return;
            L_020c8412:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374464, 1, true);
            // Advances the table index. The first entry, from L_020c83c6, arrives below this line,
            // so it reads index 0.
            ctx.R5 = ctx.R5 + 1;
            L_020c8414:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374464, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34374512);
            ctx.R0 = 0x021a756c;
            // Reads byte R5 of the table at 0x021a756c. A zero byte ends the walk, and any other
            // byte loops back to L_020c83cc.
            ctx.R1 = Mem.Read8(ctx.R0 + ctx.R5);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374412, true);
                goto L_020c83cc;
            }
            L_020c841c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374464, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34374496, 1, true);
            uint lhs_21 = ctx.R4;
            uint rhs_21 = 0;
            uint res_21 = lhs_21 + rhs_21;
            ctx.N = (int)res_21 < 0;
            ctx.Z = res_21 == 0;
            ctx.C = res_21 < lhs_21;
            ctx.V = ((lhs_21 ^ res_21) & (rhs_21 ^ res_21)) >> 31 != 0;
            // FUN_020C4A70 gets the structure pointer in R0. The add of zero is only a register
            // copy that also sets flags.
            ctx.R0 = res_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4a70, true);
            ctx.R14 = 0x020c8363;
            Recomp.PushActiveCall((uint)34374498);
            Funcs.FUN_020C4A70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c8362)) return;
            L_020c8422:
            Scheduler.Cycles += CPUTiming.FetchCycles(34374496, 2, true);
            uint lhs_22 = ctx.R0;
            uint rhs_22 = 0;
            uint res_22 = lhs_22 - rhs_22;
            ctx.Z = res_22 == 0;
            ctx.C = lhs_22 >= rhs_22;
            ctx.V = ((lhs_22 ^ rhs_22) & (lhs_22 ^ res_22)) >> 31 != 0;
            // A zero result returns 1 through L_020c842a. A nonzero result returns 0 right below.
            // Both pop the six saved words and dispatch on the return address like every other
            // exit.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34374506, true);
                goto L_020c842a;
            }
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374496, 2, true);
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // The same pop and dispatch as the earlier exits, with 0 in R0. Each exit passes its
            // own address to JumpError.
            uint sp_maskret_20c8506 = ctx.R13;
            uint sp_20c8506 = sp_maskret_20c8506;
            ctx.R3 = Mem.Read32(sp_20c8506);
            ctx.R4 = Mem.Read32(sp_20c8506 + 4);
            ctx.R5 = Mem.Read32(sp_20c8506 + 8);
            ctx.R6 = Mem.Read32(sp_20c8506 + 12);
            ctx.R7 = Mem.Read32(sp_20c8506 + 16);
            tmp_r14 = Mem.Read32(sp_20c8506 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_20c8506, 6, false);
            ctx.R13 = sp_maskret_20c8506 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r14, (tmp_r14 & 1) != 0);
            if ((tmp_r14 &~ 1u) != dispatcherRa) {
                tmp_1 = tmp_r14 &~ 1u;
                if (tmp_1 == 34374202) goto L_020c82fa;
                if (tmp_1 == 34374204) goto L_020c82fc;
                if (tmp_1 == 34374208) goto L_020c8300;
                if (tmp_1 == 34374226) goto L_020c8312;
                if (tmp_1 == 34374254) goto L_020c832e;
                if (tmp_1 == 34374262) goto L_020c8336;
                if (tmp_1 == 34374296) goto L_020c8358;
                if (tmp_1 == 34374324) goto L_020c8374;
                if (tmp_1 == 34374350) goto L_020c838e;
                if (tmp_1 == 34374366) goto L_020c839e;
                if (tmp_1 == 34374412) goto L_020c83cc;
                if (tmp_1 == 34374432) goto L_020c83e0;
                if (tmp_1 == 34374440) goto L_020c83e8;
                if (tmp_1 == 34374482) goto L_020c8412;
                if (tmp_1 == 34374484) goto L_020c8414;
                if (tmp_1 == 34374492) goto L_020c841c;
                if (tmp_1 == 34374506) goto L_020c842a;
                if ((tmp_r14 &~ 1u) - 0x020c8222 < 0x152) throw Recomp.JumpError("FUN_020C8220", 34374504, tmp_r14);
                tmp_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_r14);
                Recomp.TailJump(ctx, tmp_1, dispatcherRa);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_r14 & 1) << 5), 0xFF);
            return;

            L_020c842a:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(34374496, 2, true);
            // Returns 1 in R0, with N and Z updated from it, when FUN_020C4A70 produced zero.
            ctx.R0 = 1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            uint sp_maskret_20c84ec = ctx.R13;
            uint sp_20c84ec = sp_maskret_20c84ec;
            ctx.R3 = Mem.Read32(sp_20c84ec);
            ctx.R4 = Mem.Read32(sp_20c84ec + 4);
            ctx.R5 = Mem.Read32(sp_20c84ec + 8);
            ctx.R6 = Mem.Read32(sp_20c84ec + 12);
            ctx.R7 = Mem.Read32(sp_20c84ec + 16);
            tmp_r14 = Mem.Read32(sp_20c84ec + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_20c84ec, 6, false);
            ctx.R13 = sp_maskret_20c84ec + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r14, (tmp_r14 & 1) != 0);
            if ((tmp_r14 &~ 1u) != dispatcherRa) {
                tmp_1 = tmp_r14 &~ 1u;
                if (tmp_1 == 34374202) goto L_020c82fa;
                if (tmp_1 == 34374204) goto L_020c82fc;
                if (tmp_1 == 34374208) goto L_020c8300;
                if (tmp_1 == 34374226) goto L_020c8312;
                if (tmp_1 == 34374254) goto L_020c832e;
                if (tmp_1 == 34374262) goto L_020c8336;
                if (tmp_1 == 34374296) goto L_020c8358;
                if (tmp_1 == 34374324) goto L_020c8374;
                if (tmp_1 == 34374350) goto L_020c838e;
                if (tmp_1 == 34374366) goto L_020c839e;
                if (tmp_1 == 34374412) goto L_020c83cc;
                if (tmp_1 == 34374432) goto L_020c83e0;
                if (tmp_1 == 34374440) goto L_020c83e8;
                if (tmp_1 == 34374482) goto L_020c8412;
                if (tmp_1 == 34374484) goto L_020c8414;
                if (tmp_1 == 34374492) goto L_020c841c;
                if (tmp_1 == 34374506) goto L_020c842a;
                if ((tmp_r14 &~ 1u) - 0x020c8222 < 0x152) throw Recomp.JumpError("FUN_020C8220", 34374508, tmp_r14);
                tmp_1 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_r14);
                Recomp.TailJump(ctx, tmp_1, dispatcherRa);
            }
            // This CPSR write is the last statement of the method, so reaching it ends the routine
            // without an explicit return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_r14 & 1) << 5), 0xFF);
        }
    }
}
