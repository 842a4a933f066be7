/*
 * Runs an ARM9 Thumb routine against the register context ctx. It saves R4–R7 and R14, reserves a
 * 68-byte stack frame and passes that frame with the first argument to FUN_0203C8C0, then takes
 * the halfword at frame offset 10 as an index R5. When the signed word at 0x0219EA2C+36 is
 * negative, it is first rebuilt through calls on 0x0219E9B0. If R5 is below that word,
 * FUN_0202E128 and FUN_0202E19C are called with values derived from R5 and the frame. A byte at
 * frame offset 66 then picks, through a jump table, the value returned in R0. Each call site has a
 * resume label, and Scheduler.Cycles is advanced for every block and jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0203D120(RecompContext ctx) {
            Recomp.NoteEntry(0x0203D120);
            // The caller's return address with bit 0, the Thumb bit, cleared; the epilogue
            // compares the popped return address with it to tell a plain return from a jump
            // elsewhere.
            uint ejela = ctx.R14 & 0xFFFFFFFE;
            // When an unwind is being resumed, TakePendingResume selects the call-site label to
            // continue at, so the prologue and every call before that label are skipped.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203D132U)) goto L_0203D132;
                if (Recomp.TakePendingResume(0x0203D148U)) goto L_0203D148;
                if (Recomp.TakePendingResume(0x0203D14EU)) goto L_0203D14E;
                if (Recomp.TakePendingResume(0x0203D154U)) goto L_0203D154;
                if (Recomp.TakePendingResume(0x0203D15CU)) goto L_0203D15C;
                if (Recomp.TakePendingResume(0x0203D170U)) goto L_0203D170;
                if (Recomp.TakePendingResume(0x0203D17AU)) goto L_0203D17A;
                if (Recomp.TakePendingResume(0x0203D19CU)) goto L_0203D19C;
                if (Recomp.TakePendingResume(0x0203D1A4U)) goto L_0203D1A4;
                if (Recomp.TakePendingResume(0x0203D1A8U)) goto L_0203D1A8;
                if (Recomp.TakePendingResume(0x0203D1ACU)) goto L_0203D1AC;
                if (Recomp.TakePendingResume(0x0203D1AEU)) goto L_0203D1AE;
                if (Recomp.TakePendingResume(0x0203D1B0U)) goto L_0203D1B0;
            }
            // Charges fetch cycles for the entry block; once the running count reaches NextEvent,
            // pending events are handled before the block does any work.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D120, 9, true);
            Recomp.NoteBlock(ctx, 0x0203D120);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D120);
            }
            // Pushes R4–R7 and R14 as five words stored upward from SP−20, with R14 highest, in
            // the same order the epilogue pops them.
            uint ejeba = ctx.R13;
            uint ejebb = ejeba - 20;
            Memory.Write32(ejebb, ctx.R4);
            Memory.Write32(ejebb + 4, ctx.R5);
            Memory.Write32(ejebb + 8, ctx.R6);
            Memory.Write32(ejebb + 12, ctx.R7);
            Memory.Write32(ejebb + 16, ctx.R14);
            // The five stores form one sequential burst, so SequentialSaving is subtracted from
            // the cycles already counted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ejebb, 5, true);
            ctx.R13 = ejeba - 20;
            // Reserves 68 bytes of locals below the saved registers; frame offsets 10, 16 and 66
            // used later all fall inside it.
            ctx.R13 = ctx.R13 - 68;
            // The first argument moves to R2 and the second is kept in R6, which the 0x0203D19C
            // case tests later; R0 becomes the frame address and R1 the first argument, so
            // FUN_0203C8C0 receives (frame, argument).
            ctx.R2 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R13;
            uint ejebc = ctx.R2;
            uint ejebd = 0;
            uint ejebe = ejebc + ejebd;
            // Adding 0 acts as a flag-setting move; C and V from it are always false, because the
            // sum equals the input.
            ctx.C = ejebe < ejebc;
            ctx.V = (int)((ejebc ^ ejebe) & (ejebd ^ ejebe)) < 0;
            ctx.R1 = ejebe;
            uint ejebf = 0;
            ctx.N = (int)ejebf < 0;
            ctx.Z = ejebf == 0;
            // R4 holds the value returned at the end; it is set to 0 here and replaced only by the
            // 0x0203D1A4, 0x0203D1A8 and 0x0203D1AC cases.
            ctx.R4 = ejebf;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
            // R14 gets the call site plus 1, marking a Thumb return; the label after the call is
            // that address minus 1, and the same address goes to PushActiveCall and TryResumeAt.
            ctx.R14 = 0x0203D133U;
            Recomp.PushActiveCall(0x0203D132U);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call site doesn't take it, the method returns
            // at once, leaving its frame and saved registers on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D132U)) {
                return;
            }
        L_0203D132:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D120, 6, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D1B4);
            ctx.R7 = 0x0219EA2C;
            uint ejebg;
            // R5 is the halfword at frame offset 10, read after FUN_0203C8C0 returns; it is the
            // index compared and scaled below.
            ejebg = Loads.Halfword(ctx.R0 + 10);
            ctx.R5 = ejebg;
            uint ejebh;
            ejebh = Loads.Word(ctx.R7 + 36);
            ctx.R0 = ejebh;
            uint ejebi = ctx.R0;
            uint ejebj = 0;
            uint ejebk = ejebi - ejebj;
            ctx.N = (int)ejebk < 0;
            ctx.V = (int)((ejebi ^ ejebj) & (ejebi ^ ejebk)) < 0;
            // N equal to V after subtracting 0 is the signed greater-or-equal test: a stored word
            // of 0 or more skips the rebuild, and only a negative word such as 0xFFFFFFFF falls
            // through.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D15C, true);
                goto L_0203D15C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D120, 1, true) + CPUTiming.FetchCycles(0x0203D140, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D1B8);
            // FUN_0202D894 is called with (0x0219E9B0, word at 0x0219EA2C+40, R4), and R4 is still
            // 0 here.
            ctx.R0 = 0x0219E9B0;
            uint ejebl;
            ejebl = Loads.Word(ctx.R7 + 40);
            ctx.R1 = ejebl;
            uint ejebm = ctx.R4;
            uint ejebn = 0;
            uint ejebo = ejebm + ejebn;
            ctx.N = (int)ejebo < 0;
            ctx.Z = ejebo == 0;
            ctx.C = ejebo < ejebm;
            ctx.V = (int)((ejebm ^ ejebo) & (ejebn ^ ejebo)) < 0;
            ctx.R2 = ejebo;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
            ctx.R14 = 0x0203D149U;
            Recomp.PushActiveCall(0x0203D148U);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D148U)) {
                return;
            }
        L_0203D148:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D140, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D1B8);
            ctx.R0 = 0x0219E9B0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x0203D14FU;
            Recomp.PushActiveCall(0x0203D14EU);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D14EU)) {
                return;
            }
        L_0203D14E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D140, 3, true);
            // R0 still holds FUN_0202E0AC's return value, so FUN_020187F4 receives (that value,
            // 0x34).
            uint ejebp = 0x34;
            ctx.N = (int)ejebp < 0;
            ctx.Z = ejebp == 0;
            ctx.R1 = ejebp;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x0203D155U;
            Recomp.PushActiveCall(0x0203D154U);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D154U)) {
                return;
            }
        L_0203D154:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D140, 4, true);
            // FUN_020187F4's result replaces the negative word at 0x0219EA2C+36.
            Memory.Write32(ctx.R7 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D1B8);
            ctx.R0 = 0x0219E9B0;
            // FUN_0202E0AC is called again on 0x0219E9B0; its result is not kept, because R0 is
            // reloaded at 0x0203D15C.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x0203D15DU;
            Recomp.PushActiveCall(0x0203D15CU);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D15CU)) {
                return;
            }
        L_0203D15C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D140, 2, true) + CPUTiming.FetchCycles(0x0203D160, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D1B4);
            ctx.R0 = 0x0219EA2C;
            // The word is reloaded from memory, so the skip path and the rebuild path both compare
            // against the value currently stored.
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            uint ejebq = ctx.R5;
            uint ejebr = ctx.R0;
            uint ejebs = ejebq - ejebr;
            ctx.N = (int)ejebs < 0;
            ctx.V = (int)((ejebq ^ ejebr) & (ejebq ^ ejebs)) < 0;
            // Signed test R5 >= word: an index at or past the word skips both calls. For example,
            // R5 = 3 against a word of 5 gives −2 with no overflow, so N differs from V and the
            // calls run.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D17A, true);
                goto L_0203D17A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D160, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D1B8);
            ctx.R7 = 0x0219E9B0;
            ctx.R1 = 0x34;
            uint ejebt = ctx.R7;
            uint ejebu = 0;
            uint ejebv = ejebt + ejebu;
            ctx.C = ejebv < ejebt;
            ctx.V = (int)((ejebt ^ ejebv) & (ejebu ^ ejebv)) < 0;
            ctx.R0 = ejebv;
            // R1 = R5 * 0x34; with R5 = 3 that is 156, passed with 0x0219E9B0 to FUN_0202E128.
            uint ejebw = ctx.R5 * ctx.R1;
            ctx.R1 = ejebw;
            ctx.N = (int)ejebw < 0;
            ctx.Z = ejebw == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x0203D171U;
            Recomp.PushActiveCall(0x0203D170U);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D170U)) {
                return;
            }
        L_0203D170:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D160, 5, true);
            uint ejebx = ctx.R7;
            uint ejeby = 0;
            uint ejebz = ejebx + ejeby;
            ctx.C = ejebz < ejebx;
            ctx.V = (int)((ejebx ^ ejebz) & (ejeby ^ ejebz)) < 0;
            // FUN_0202E19C receives (0x0219E9B0, frame+16, 0x34); a 0x34-byte span from offset 16
            // ends at offset 68, the end of the frame.
            ctx.R0 = ejebz;
            ctx.R1 = ctx.R13 + 16;
            uint ejeca = 0x34;
            ctx.N = (int)ejeca < 0;
            ctx.Z = ejeca == 0;
            ctx.R2 = ejeca;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x0203D17BU;
            Recomp.PushActiveCall(0x0203D17AU);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D17AU)) {
                return;
            }
        L_0203D17A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D160, 3, true) + CPUTiming.FetchCycles(0x0203D180, 2, true);
            // Reads the byte at frame offset 66 (48+18) and subtracts 1, so byte values 1–12 map
            // to indexes 0–11.
            ctx.R0 = ctx.R13 + 48;
            ctx.R0 = Memory.Read8(ctx.R0 + 18);
            ctx.R0 = ctx.R0 - 1;
            uint ejecb = ctx.R0;
            uint ejecc = 11;
            uint ejecd = ejecb - ejecc;
            ctx.Z = ejecd == 0;
            ctx.C = ejecb >= ejecc;
            // C set with Z clear is the unsigned higher test: a byte of 0 wraps to 0xFFFFFFFF, and
            // any byte above 12 also exceeds 11, so both go to 0x0203D1AE and return R4.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1AE, true);
                goto L_0203D1AE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D180, 6, true);
            // The index selects a byte at 0x0203D190+index in guest memory, which is added to
            // 0x0203D192 to form the target; the shift pair leaves a byte value unchanged, since a
            // byte never sets bit 15.
            ctx.R0 = ctx.R0 + 0x0203D18AU;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint ejece = 0x0203D192U + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(ejece, true);
            uint ejecf = ejece & 0xfffffffe;
            // Only these five label addresses are accepted; any other computed target raises
            // SwitchError naming the dispatch site 0x0203D18E.
            if (ejecf <= 0x0203D1A4U) {
                switch (ejecf) {
                case 0x0203D19CU: goto L_0203D19C;
                case 0x0203D1A4U: goto L_0203D1A4;
                }
            } else {
                switch (ejecf) {
                case 0x0203D1A8U: goto L_0203D1A8;
                case 0x0203D1ACU: goto L_0203D1AC;
                case 0x0203D1AEU: goto L_0203D1AE;
                }
            }
            throw Recomp.SwitchError("FUN_0203D120", 0x0203D18E, ejece);
        L_0203D19C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D180, 2, true);
            // Tests R6, the second argument, against 0: zero falls into 0x0203D1A4, which sets R4
            // = 2 and returns it through 0x0203D1AE; non-zero puts 2 in R0 and goes straight to
            // the epilogue, so R0 is 2 either way.
            uint ejecg = ctx.R6;
            uint ejech = 0;
            uint ejeci = ejecg - ejech;
            ctx.Z = ejeci == 0;
            ctx.C = ejecg >= ejech;
            ctx.V = (int)((ejecg ^ ejech) & (ejecg ^ ejeci)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1A4U, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1A0, 2, true);
                uint ejecj = 0x2;
                ctx.N = (int)ejecj < 0;
                ctx.Z = ejecj == 0;
                ctx.R0 = ejecj;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1B0U, true);
                goto L_0203D1B0;
            }
        L_0203D1A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1A0, 2, true);
            ctx.R4 = 0x2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1AE, true);
            goto L_0203D1AE;
        L_0203D1A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1A0, 2, true);
            ctx.R4 = 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D1AE, true);
            goto L_0203D1AE;
        // This case sets 3 and falls through into 0x0203D1AE without a jump; 0x0203D1A8 sets 1.
        L_0203D1AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1A0, 1, true);
            ctx.R4 = 0x3;
        L_0203D1AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D1A0, 1, true);
            // R0 = R4, the result on every path except the direct exit taken when R6 is non-zero.
            uint ejeck = ctx.R4;
            uint ejecl = 0;
            uint ejecm = ejeck + ejecl;
            ctx.N = (int)ejecm < 0;
            ctx.Z = ejecm == 0;
            ctx.C = ejecm < ejeck;
            ctx.V = (int)((ejeck ^ ejecm) & (ejecl ^ ejecm)) < 0;
            ctx.R0 = ejecm;
        L_0203D1B0:
            uint ejecp;
            // The epilogue releases the 68-byte frame, restores R4–R7, pops the saved return
            // address into ejecp and then releases the 20 bytes of saved registers.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D1A0, 2, true);
                ctx.R13 = ctx.R13 + 68;
                uint ejecn = ctx.R13;
                uint ejeco = ejecn;
                ctx.R4 = Memory.Read32(ejeco);
                ctx.R5 = Memory.Read32(ejeco + 4);
                ctx.R6 = Memory.Read32(ejeco + 8);
                ctx.R7 = Memory.Read32(ejeco + 12);
                ejecp = Memory.Read32(ejeco + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ejeco, 5, false);
                ctx.R13 = ejecn + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(ejecp, (ejecp & 1) != 0);
                // A popped address equal to the entry return address is the normal exit; otherwise
                // an address naming one of the listed labels continues there, and 0x0203D1B0
                // re-runs the epilogue on the next stack frame.
                if ((ejecp & 0xFFFFFFFE) == ejela) {
                    goto L_0203D1B2;
                }
                ejecf = ejecp & 0xfffffffe;
                if (ejecf <= 0x0203D19CU) {
                    switch (ejecf) {
                    case 0x0203D15CU: goto L_0203D15C;
                    case 0x0203D17AU: goto L_0203D17A;
                    case 0x0203D19CU: goto L_0203D19C;
                    }
                }
                else {
                    switch (ejecf) {
                    case 0x0203D1A4U: goto L_0203D1A4;
                    case 0x0203D1A8U: goto L_0203D1A8;
                    }
                    switch (ejecf) {
                    case 0x0203D1ACU: goto L_0203D1AC;
                    case 0x0203D1AEU: goto L_0203D1AE;
                    case 0x0203D1B0U: continue;
                    }
                }
                break;
            }
            // Any other address from 0x0203D122 to 0x0203D1BB raises JumpError; addresses outside
            // that range leave through IndirectJump, then through TailJump with the R14 read
            // before the jump and the entry return address.
            if ((ejecp & 0xFFFFFFFE) - 0x0203D122U < 0x9A) {
                throw Recomp.JumpError("FUN_0203D120", 0x0203D1B2, ejecp);
            }
            uint ecgc = ctx.R14;
            Recomp.IndirectJump(ctx, ejecp);
            Recomp.TailJump(ctx, ecgc, ejela);
        L_0203D1B2:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ejecp & 1) << 5), 0xFF);
            return;
        }
    }
}
