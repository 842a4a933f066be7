/*
 * Routes on the word at the address held in R1 at entry: a chain of signed and equality
 * comparisons against fixed constants picks one of several call sequences, then the function pops
 * its frame and returns. At entry, R1–R7 and R14 are pushed in a 32-byte frame, and R5, R4 and R6
 * take the entry R0, R1 and R2 for use after calls. Most paths pass through a shared call at L19
 * and a common closing sequence. A key of 134217744, and one path through L15, exit earlier.
 * Branches and callees add their timing to Scheduler.Cycles. Each call records a labelled return
 * point, so an unwinding run can re-enter the body through the pending-resume table at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020ACF3C(RecompContext ctx)
        {
            NoteEntry(34262844u);
            // Entry link value with bit 0 cleared. Both exit blocks compare the popped return
            // address against it to tell a plain return to the caller from any other target. For
            // example, a link value of 101 gives 100.
            uint ra = ctx.R14 & ~1u;
            // When a resume is pending, the listed points are offered to TakePendingResume in
            // order, and the first one accepted jumps straight to its label. This skips the frame
            // push below, so those labels rely on the frame and R4–R6 already being in place.
            if (HasPendingResume)
            {
                if (TakePendingResume(34262872u)) goto L0;
                if (TakePendingResume(34262892u)) goto L1;
                if (TakePendingResume(34262908u)) goto L2;
                if (TakePendingResume(34262916u)) goto L3;
                if (TakePendingResume(34262922u)) goto L4;
                if (TakePendingResume(34262924u)) goto L5;
                if (TakePendingResume(34262936u)) goto L6;
                if (TakePendingResume(34262944u)) goto L7;
                if (TakePendingResume(34262954u)) goto L8;
                if (TakePendingResume(34262966u)) goto L9;
                if (TakePendingResume(34262972u)) goto L10;
                if (TakePendingResume(34262982u)) goto L11;
                if (TakePendingResume(34262994u)) goto L12;
                if (TakePendingResume(34262998u)) goto L13;
                if (TakePendingResume(34263014u)) goto L14;
                if (TakePendingResume(34263028u)) goto L15;
                if (TakePendingResume(34263040u)) goto L16;
                if (TakePendingResume(34263052u)) goto L17;
                if (TakePendingResume(34263060u)) goto L18;
                if (TakePendingResume(34263068u)) goto L19;
                if (TakePendingResume(34263072u)) goto L20;
                if (TakePendingResume(34263088u)) goto L21;
                if (TakePendingResume(34263100u)) goto L22;
                if (TakePendingResume(34263110u)) goto L23;
                if (TakePendingResume(34263118u)) goto L24;
                if (TakePendingResume(34263124u)) goto L25;
            }
            // Charges fetch time for the entry block, then lets pending scheduler events run once
            // the cycle count has reached the next event time.
            Scheduler.Cycles += FetchCycles(34262816u, 2, true) + FetchCycles(34262848u, 6, true);
            NoteBlock(ctx, 34262844u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34262844u);
            // Pushes eight words, with R1 at the new stack pointer up to R14 at offset 28. Both
            // exit blocks load the same layout back, so the store order here and the load order
            // there must match.
            uint old_sp = ctx.R13;
            uint nsp = old_sp - 32u;
            Memory.Write32(nsp, ctx.R1);
            Memory.Write32(nsp + 4u, ctx.R2);
            Memory.Write32(nsp + 8u, ctx.R3);
            Memory.Write32(nsp + 12u, ctx.R4);
            Memory.Write32(nsp + 16u, ctx.R5);
            Memory.Write32(nsp + 20u, ctx.R6);
            Memory.Write32(nsp + 24u, ctx.R7);
            Memory.Write32(nsp + 28u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(nsp, 8, true);
            ctx.R13 = old_sp - 32u;
            // R4, R5 and R6 take the entry R1, R0 and R2. Later blocks read these copies because
            // R0–R3 are reloaded for every call.
            ctx.R4 = (uint)ctx.R1;
            ctx.R5 = (uint)ctx.R0;
            ctx.R6 = (uint)ctx.R2;
            // The word at the entry R1 is the key that the comparison chain below routes on.
            ctx.R0 = Word(ctx.R4);
            Scheduler.Cycles += ReadWordCycles(34263128u);
            ctx.R2 = 134217744u;
            uint lsub = (uint)ctx.R0;
            uint rsub = (uint)ctx.R2;
            uint res2 = lsub - rsub;
            ctx.N = ((int)res2) < 0;
            ctx.Z = res2 == 0;
            // V is set when the operands differ in sign and the result's sign differs from the
            // left operand. For example, 2147483648 minus 1 gives 2147483647: both XORs carry the
            // sign bit, so V is true.
            ctx.V = (((int)((lsub ^ rsub) & (lsub ^ res2))) < 0);
            // Taken when the key is signed-greater than 134217744, that is, Z clear and N equal to
            // V. For example, a key of 134217745 leaves a difference of 1, so N and V are both
            // false and control goes to L1.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(34262892u, true);
                goto L1;
            }
            Scheduler.Cycles += FetchCycles(34262848u, 1, true);
            // The greater-than case has already left, so N equal to V here means Z was set. This
            // branch is taken only for a key of exactly 134217744.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(34262916u, true);
                goto L3;
            }
            // From here the key is signed-less than 134217744, and it is next compared with
            // 16777224.
            Scheduler.Cycles += FetchCycles(34262848u, 3, true);
            Scheduler.Cycles += ReadWordCycles(34263132u);
            ctx.R1 = 16777224u;
            uint lcmp = (uint)ctx.R0;
            uint rcmp = (uint)ctx.R1;
            uint rescmp = lcmp - rcmp;
            ctx.N = ((int)rescmp) < 0;
            ctx.Z = rescmp == 0;
            ctx.V = (((int)((lcmp ^ rcmp) & (lcmp ^ rescmp))) < 0);
            // A larger key charges the jump cost and falls into L0. Equality goes to L10, and
            // anything smaller goes to L16.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(34262872u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(34262848u, 1, true);
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += JumpCycles(34262972u, true);
                    goto L10;
                }
                Scheduler.Cycles += FetchCycles(34262848u, 1, true);
                Scheduler.Cycles += JumpCycles(34263040u, true);
                goto L16;
            }
        // Reached for signed keys between 16777224 and 134217744, or on resume. Anything above
        // 83886084 goes to L16.
        L0:
            Scheduler.Cycles += FetchCycles(34262848u, 3, true);
            Scheduler.Cycles += ReadWordCycles(34263136u);
            ctx.R2 = 83886084u;
            uint lkcmp = (uint)ctx.R0;
            uint rkcmp = (uint)ctx.R2;
            uint resk = lkcmp - rkcmp;
            ctx.N = ((int)resk) < 0;
            ctx.Z = resk == 0;
            ctx.V = (((int)((lkcmp ^ rkcmp) & (lkcmp ^ resk))) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(34263040u, true);
                goto L16;
            }
            Scheduler.Cycles += FetchCycles(34262848u, 1, true) + FetchCycles(34262880u, 2, true);
            // R1 becomes 83886082, while R2 still holds 83886084 for the equality test at the end
            // of this block.
            ctx.R1 = ctx.R2 - 2u;
            uint ll = (uint)ctx.R0;
            uint rr = (uint)ctx.R1;
            uint resr = ll - rr;
            ctx.N = ((int)resr) < 0;
            ctx.Z = resr == 0;
            ctx.V = (((int)((ll ^ rr) & (ll ^ resr))) < 0);
            // A key signed-less than 83886082 goes to L16, and a key equal to it goes to L8.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(34263040u, true);
                goto L16;
            }
            Scheduler.Cycles += FetchCycles(34262880u, 1, true);
            if (ctx.Z == true)
            {
                Scheduler.Cycles += JumpCycles(34262954u, true);
                goto L8;
            }
            Scheduler.Cycles += FetchCycles(34262880u, 2, true);
            // Only Z is updated here and only equality matters. 83886084 goes to L5, so 83886083,
            // the one value left between the two constants, goes to L16.
            uint setflags = ctx.R0 - ctx.R2;
            ctx.Z = setflags == 0u;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += JumpCycles(34262924u, true);
                goto L5;
            }
            Scheduler.Cycles += FetchCycles(34262880u, 1, true);
            Scheduler.Cycles += JumpCycles(34263040u, true);
            goto L16;
        // Keys above 134217744 are compared with 167772288. Larger keys fall into L2, and an equal
        // key goes to L13.
        L1:
            Scheduler.Cycles += FetchCycles(34262880u, 3, true);
            Scheduler.Cycles += ReadWordCycles(34263140u);
            ctx.R1 = 167772288u;
            uint ln = (uint)ctx.R0;
            uint rn = (uint)ctx.R1;
            uint resn = ln - rn;
            ctx.N = ((int)resn) < 0;
            ctx.Z = resn == 0;
            ctx.V = (((int)((ln ^ rn) & (ln ^ resn))) < 0);
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(34262908u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(34262880u, 1, true);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(34262998u, true);
                    goto L13;
                }
                Scheduler.Cycles += FetchCycles(34262880u, 3, true);
                // For smaller keys, R1 drops by 96 to 167772192. Only an exact match with that
                // value also goes to L13; every other smaller key goes to L16.
                ctx.R1 = ctx.R1 - 96u;
                uint cmp_t = ctx.R0 - ctx.R1;
                ctx.Z = cmp_t == 0;
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += JumpCycles(34262998u, true);
                    goto L13;
                }
                Scheduler.Cycles += FetchCycles(34262880u, 1, true);
                Scheduler.Cycles += JumpCycles(34263040u, true);
                goto L16;
            }
        // Keys above 167772288 reach L13 only when equal to 167804928; all others go to L16.
        L2:
            Scheduler.Cycles += FetchCycles(34262880u, 2, true) + FetchCycles(34262912u, 1, true);
            Scheduler.Cycles += ReadWordCycles(34263144u);
            ctx.R1 = 167804928u;
            uint lj = (uint)ctx.R0;
            uint rj = (uint)ctx.R1;
            uint cmpj = lj - rj;
            ctx.Z = cmpj == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += JumpCycles(34262998u, true);
                goto L13;
            }
            Scheduler.Cycles += FetchCycles(34262912u, 1, true);
            Scheduler.Cycles += JumpCycles(34263040u, true);
            goto L16;
        // Handles a key of exactly 134217744: R0 gets the entry R2 from R6, FUN_020A4174 is
        // called, and then L4 pops the frame and returns.
        L3:
            Scheduler.Cycles += FetchCycles(34262912u, 3, true);
            uint lsrc = (uint)ctx.R6;
            uint rsrc = (uint)0u;
            uint sumsrc = lsrc + rsrc;
            ctx.N = ((int)sumsrc) < 0;
            ctx.Z = sumsrc == 0;
            // Adding zero leaves the value unchanged, so C and V always end up false while N and Z
            // follow R6. The same add-zero pattern below copies a register and sets flags from it.
            ctx.C = (sumsrc < lsrc);
            ctx.V = (((int)((lsrc ^ sumsrc) & (rsrc ^ sumsrc))) < 0);
            ctx.R0 = sumsrc;
            Scheduler.Cycles += JumpCycles(34226548u, true);
            // R14 gets the resume point with bit 0 set, and PushActiveCall and PopActiveCall
            // bracket the callee. If the callee returns while unwinding and TryResumeAt rejects
            // this point, the function leaves at once without popping its frame.
            ctx.R14 = 34262923u;
            PushActiveCall(34262922u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262922u))
            {
                return;
            }
        // Pops the eight-word frame pushed at entry, restoring R1–R7 and taking the saved R14 as
        // the return address. R0 keeps whatever the callee left in it.
        L4:
            Scheduler.Cycles += 1 + FetchCycles(34262912u, 1, true);
            uint lp = (uint)ctx.R13;
            uint ad = lp;
            ctx.R1 = (uint)Memory.Read32(ad);
            uint t1 = (uint)Memory.Read32(ad + 4u);
            ctx.R2 = t1;
            uint t3 = (uint)Memory.Read32(ad + 8u);
            ctx.R3 = t3;
            uint t4 = (uint)Memory.Read32(ad + 12u);
            ctx.R4 = t4;
            uint t5 = (uint)Memory.Read32(ad + 16u);
            ctx.R5 = t5;
            uint t6 = (uint)Memory.Read32(ad + 20u);
            ctx.R6 = t6;
            uint t7 = (uint)Memory.Read32(ad + 24u);
            ctx.R7 = t7;
            uint retaddr = (uint)Memory.Read32(ad + 28u);
            Scheduler.Cycles -= SequentialSaving(ad, 8, false);
            ctx.R13 = (uint)(lp + 32u);
            Scheduler.Cycles += JumpCycles(retaddr, (retaddr & 1u) != 0u);
            uint tgt;
            uint key;
            // A return address that differs from the entry link value is routed three ways. A
            // listed label of this function is jumped to directly, any other address inside the
            // range checked below raises JumpError, and anything else goes to IndirectJump and
            // TailJump.
            if ((retaddr & ~1u) != ra)
            {
                key = (uint)(retaddr & ~1u);
                switch (key)
                {
                    case 34262872: goto L0;
                    case 34262892: goto L1;
                    case 34262908: goto L2;
                    case 34262916: goto L3;
                    case 34262924: goto L5;
                    case 34262954: goto L8;
                    case 34262972: goto L10;
                    case 34262982: goto L11;
                    case 34262998: goto L13;
                    case 34263040: goto L16;
                    case 34263068: goto L19;
                    case 34263124: goto L25;
                }
                // Unsigned subtraction folds both bounds into one test, which holds only for
                // 34262846 through 34263167. For example, 34262845 wraps to 4294967295 and fails
                // the test.
                if ((((uint)(retaddr & ~1u)) - (34262846u)) < 322u)
                {
                    throw JumpError("FUN_020ACF3C", 34262922u, retaddr);
                }
                // tgt is read from R14 before IndirectJump runs, and TailJump receives it together
                // with the entry link value.
                tgt = ctx.R14;
                IndirectJump(ctx, retaddr);
                TailJump(ctx, tgt, ra);
            }
            // Copy bit 0 of the return address into CPSR bit 5, the Thumb state bit. For example,
            // an odd return address sets bit 5, which is 32.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~32u) | ((retaddr & 1u) << 5)), 255);
            return;
        // For key 83886084, the word at offset 140 from the entry R0 is passed with 51 in R1 to
        // FUN_020ABB5C.
        L5:
            Scheduler.Cycles += FetchCycles(34262912u, 6, true);
            uint lac = (uint)ctx.R5;
            uint rac = (uint)140u;
            uint sumac = lac + rac;
            ctx.C = (sumac < lac);
            ctx.V = (((int)((lac ^ sumac) & (rac ^ sumac))) < 0);
            ctx.R0 = sumac;
            ctx.R0 = Word(ctx.R0);
            uint im1 = (uint)51u;
            ctx.N = ((int)im1) < 0;
            ctx.Z = im1 == 0;
            ctx.R1 = im1;
            Scheduler.Cycles += JumpCycles(34257756u, true);
            ctx.R14 = 34262937u;
            PushActiveCall(34262936u);
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262936u))
            {
                return;
            }
        // The result is kept in R7 while the word 4 bytes past the entry R1 is passed to
        // FUN_02018244.
        L6:
            Scheduler.Cycles += FetchCycles(34262912u, 4, true);
            uint lad = (uint)ctx.R0;
            uint rad = (uint)0u;
            uint sumad = lad + rad;
            ctx.N = ((int)sumad) < 0;
            ctx.Z = sumad == 0;
            ctx.C = (sumad < lad);
            ctx.V = (((int)((lad ^ sumad) & (rad ^ sumad))) < 0);
            ctx.R7 = sumad;
            ctx.R0 = Word(ctx.R4 + 4u);
            Scheduler.Cycles += JumpCycles(33653316u, false);
            ctx.R14 = 34262945u;
            PushActiveCall(34262944u);
            Funcs.FUN_02018244(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262944u))
            {
                return;
            }
        // R2 and R3 take R0 and R1 as FUN_02018244 left them, R0 gets the earlier result back from
        // R7, and R1 gets 34644472. L19 then makes the shared call.
        L7:
            Scheduler.Cycles += FetchCycles(34262944u, 5, true);
            ctx.R2 = (uint)ctx.R0;
            ctx.R3 = (uint)ctx.R1;
            uint lae = (uint)ctx.R7;
            uint rae = (uint)0u;
            uint sumae = lae + rae;
            ctx.N = ((int)sumae) < 0;
            ctx.Z = sumae == 0;
            ctx.C = (sumae < lae);
            ctx.V = (((int)((lae ^ sumae) & (rae ^ sumae))) < 0);
            ctx.R0 = sumae;
            Scheduler.Cycles += ReadWordCycles(34263148u);
            ctx.R1 = 34644472u;
            Scheduler.Cycles += JumpCycles(34263068u, true);
            goto L19;
        // For key 83886082, this makes the same call with 51 as L5. Its result then goes straight
        // to L19, with R1 set to 34644475 and R2 to the word 4 bytes past the entry R1.
        L8:
            Scheduler.Cycles += FetchCycles(34262944u, 6, true);
            uint laf = (uint)ctx.R5;
            uint raf = (uint)140u;
            uint sumaf = laf + raf;
            ctx.C = (sumaf < laf);
            ctx.V = (((int)((laf ^ sumaf) & (raf ^ sumaf))) < 0);
            ctx.R0 = sumaf;
            ctx.R0 = Word(ctx.R0);
            uint im2 = (uint)51u;
            ctx.N = ((int)im2) < 0;
            ctx.Z = im2 == 0;
            ctx.R1 = im2;
            Scheduler.Cycles += JumpCycles(34257756u, true);
            ctx.R14 = 34262967u;
            PushActiveCall(34262966u);
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262966u))
            {
                return;
            }
        L9:
            Scheduler.Cycles += FetchCycles(34262944u, 3, true);
            Scheduler.Cycles += ReadWordCycles(34263152u);
            ctx.R1 = 34644475u;
            ctx.R2 = Word(ctx.R4 + 4u);
            Scheduler.Cycles += JumpCycles(34263068u, true);
            goto L19;
        // For key 16777224, R4 becomes 34644478 when the word 4 bytes past the entry R1 is
        // nonzero, and 34644483 when it is zero. R4 no longer holds the entry R1 after this, and
        // only L11, L12 and the shared tail follow.
        L10:
            Scheduler.Cycles += FetchCycles(34262944u, 2, true) + FetchCycles(34262976u, 2, true);
            ctx.R0 = Word(ctx.R4 + 4u);
            Scheduler.Cycles += ReadWordCycles(34263156u);
            ctx.R4 = 34644478u;
            uint x0 = (uint)ctx.R0;
            ctx.Z = x0 == 0u;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += JumpCycles(34262982u, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(34262976u, 1, true);
                Scheduler.Cycles += ReadWordCycles(34263160u);
                ctx.R4 = 34644483u;
            }
        // Calls FUN_020ABB5C with the word at offset 140 from the entry R0 and with 6. L12 then
        // passes the constant chosen above in R1 to L19.
        L11:
            Scheduler.Cycles += FetchCycles(34262976u, 6, true);
            uint lag = (uint)ctx.R5;
            uint rag = (uint)140u;
            uint sumag = lag + rag;
            ctx.C = (sumag < lag);
            ctx.V = (((int)((lag ^ sumag) & (rag ^ sumag))) < 0);
            ctx.R0 = sumag;
            ctx.R0 = Word(ctx.R0);
            uint im3 = (uint)6u;
            ctx.N = ((int)im3) < 0;
            ctx.Z = im3 == 0;
            ctx.R1 = im3;
            Scheduler.Cycles += JumpCycles(34257756u, true);
            ctx.R14 = 34262995u;
            PushActiveCall(34262994u);
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34262994u))
            {
                return;
            }
        L12:
            Scheduler.Cycles += FetchCycles(34262976u, 2, true);
            uint lah = (uint)ctx.R4;
            uint rah = (uint)0u;
            uint sumah = lah + rah;
            ctx.N = ((int)sumah) < 0;
            ctx.Z = sumah == 0;
            ctx.C = (sumah < lah);
            ctx.V = (((int)((lah ^ sumah) & (rah ^ sumah))) < 0);
            ctx.R1 = sumah;
            Scheduler.Cycles += JumpCycles(34263068u, true);
            goto L19;
        // For keys 167772288, 167772192 and 167804928, the word 4 bytes past the entry R1 is used
        // as an address, and the word 24 bytes beyond it decides the path. A zero there goes to
        // L16.
        L13:
            Scheduler.Cycles += FetchCycles(34262976u, 4, true);
            ctx.R0 = Word(ctx.R4 + 4u);
            ctx.R0 = Word(ctx.R0 + 24u);
            uint zx = (uint)ctx.R0;
            ctx.Z = zx == 0u;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += JumpCycles(34263040u, true);
                goto L16;
            }
            // When that word is nonzero, FUN_020B0008 gets the entry R0 and the entry R1.
            Scheduler.Cycles += FetchCycles(34262976u, 1, true) + FetchCycles(34263008u, 3, true);
            ctx.R0 = (uint)ctx.R5;
            uint law = (uint)ctx.R4;
            uint raw = (uint)0u;
            uint sumaw = law + raw;
            ctx.N = ((int)sumaw) < 0;
            ctx.Z = sumaw == 0;
            ctx.C = (sumaw < law);
            ctx.V = (((int)((law ^ sumaw) & (raw ^ sumaw))) < 0);
            ctx.R1 = sumaw;
            Scheduler.Cycles += JumpCycles(34275336u, true);
            ctx.R14 = 34263015u;
            PushActiveCall(34263014u);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263014u))
            {
                return;
            }
        L14:
            Scheduler.Cycles += FetchCycles(34263008u, 7, true);
            ctx.R1 = Word(ctx.R4 + 4u);
            uint lai = (uint)ctx.R5;
            uint rai = (uint)0u;
            uint sumai = lai + rai;
            ctx.C = (sumai < lai);
            ctx.V = (((int)((lai ^ sumai) & (rai ^ sumai))) < 0);
            ctx.R0 = sumai;
            ctx.R2 = 15u;
            uint im4 = (uint)1u;
            ctx.N = ((int)im4) < 0;
            ctx.Z = im4 == 0;
            ctx.R3 = im4;
            // R0–R3 carry four values, and R6 is stored at the stack pointer as a fifth. That is
            // the slot the exit blocks later load into R1.
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += JumpCycles(34274476u, true);
            ctx.R14 = 34263029u;
            PushActiveCall(34263028u);
            Funcs.FUN_020AFCAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263028u))
            {
                return;
            }
        // A zero result goes to L16. Otherwise the first word at the entry R2 is compared with
        // 134217744: a match exits directly through L25, and any other value falls into L16.
        L15:
            Scheduler.Cycles += FetchCycles(34263008u, 2, true);
            uint m2 = (uint)ctx.R0;
            ctx.Z = m2 == 0u;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += JumpCycles(34263040u, true);
                goto L16;
            }
            Scheduler.Cycles += FetchCycles(34263008u, 4, true);
            ctx.R1 = Word(ctx.R6);
            Scheduler.Cycles += ReadWordCycles(34263128u);
            ctx.R0 = 134217744u;
            uint l1 = (uint)ctx.R1;
            uint r1 = (uint)ctx.R0;
            uint res1 = l1 - r1;
            ctx.N = ((int)res1) < 0;
            ctx.Z = res1 == 0;
            ctx.C = (l1 >= r1);
            ctx.V = (((int)((l1 ^ r1) & (l1 ^ res1))) < 0);
            if (ctx.Z == true)
            {
                Scheduler.Cycles += JumpCycles(34263124u, true);
                goto L25;
            }
        // Common path. FUN_020ABB5C gets the word at offset 140 from the entry R0 and 24, its
        // result moves to R7, and the entry R1 is then passed to FUN_020A8D40.
        L16:
            Scheduler.Cycles += FetchCycles(34263040u, 6, true);
            uint laj = (uint)ctx.R5;
            uint raj = (uint)140u;
            uint sumaj = laj + raj;
            ctx.C = (sumaj < laj);
            ctx.V = (((int)((laj ^ sumaj) & (raj ^ sumaj))) < 0);
            ctx.R0 = sumaj;
            ctx.R0 = Word(ctx.R0);
            uint im5 = (uint)24u;
            ctx.N = ((int)im5) < 0;
            ctx.Z = im5 == 0;
            ctx.R1 = im5;
            Scheduler.Cycles += JumpCycles(34257756u, true);
            ctx.R14 = 34263053u;
            PushActiveCall(34263052u);
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263052u))
            {
                return;
            }
        L17:
            Scheduler.Cycles += FetchCycles(34263040u, 4, true);
            ctx.R7 = (uint)ctx.R0;
            uint laj2 = (uint)ctx.R4;
            uint raj2 = (uint)0u;
            uint sumaj2 = laj2 + raj2;
            ctx.N = ((int)sumaj2) < 0;
            ctx.Z = sumaj2 == 0;
            ctx.C = (sumaj2 < laj2);
            ctx.V = (((int)((laj2 ^ sumaj2) & (raj2 ^ sumaj2))) < 0);
            ctx.R0 = sumaj2;
            Scheduler.Cycles += JumpCycles(34245952u, true);
            ctx.R14 = 34263061u;
            PushActiveCall(34263060u);
            Funcs.FUN_020A8D40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263060u))
            {
                return;
            }
        // Sets the arguments for L19: R0 gets the first result, R1 the constant 34644489, R2 the
        // second result, and R3 the word 4 bytes past the entry R1.
        L18:
            Scheduler.Cycles += FetchCycles(34263040u, 4, true);
            ctx.R2 = (uint)ctx.R0;
            Scheduler.Cycles += ReadWordCycles(34263164u);
            ctx.R1 = 34644489u;
            ctx.R3 = Word(ctx.R4 + 4u);
            uint law2 = (uint)ctx.R7;
            uint raw2 = (uint)0u;
            uint sumaw2 = law2 + raw2;
            ctx.N = ((int)sumaw2) < 0;
            ctx.Z = sumaw2 == 0;
            ctx.C = (sumaw2 < law2);
            ctx.V = (((int)((law2 ^ sumaw2) & (raw2 ^ sumaw2))) < 0);
            ctx.R0 = sumaw2;
        // Every path that prepares R0–R3 for FUN_0200FBC4 meets here, and the closing sequence
        // after it is shared by all of them.
        L19:
            Scheduler.Cycles += FetchCycles(34263040u, 2, true);
            Scheduler.Cycles += JumpCycles(33618884u, true);
            ctx.R14 = 34263073u;
            PushActiveCall(34263072u);
            Funcs.FUN_0200FBC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263072u))
            {
                return;
            }
        // R4 is set to 0 and then inverted, giving 4294967295 with every bit set. That value goes
        // to FUN_020ABB5C as R1 and is reused as R2 in the next call.
        L20:
            Scheduler.Cycles += FetchCycles(34263072u, 8, true);
            ctx.R0 = (uint)ctx.R5;
            ctx.R0 = ctx.R0 + 140u;
            ctx.R4 = 0u;
            ctx.R4 = ~ctx.R4;
            ctx.R0 = Word(ctx.R0);
            uint lak = (uint)ctx.R4;
            uint rak = (uint)0u;
            uint sumak = lak + rak;
            ctx.N = ((int)sumak) < 0;
            ctx.Z = sumak == 0;
            ctx.C = (sumak < lak);
            ctx.V = (((int)((lak ^ sumak) & (rak ^ sumak))) < 0);
            ctx.R1 = sumak;
            Scheduler.Cycles += JumpCycles(34257756u, true);
            ctx.R14 = 34263089u;
            PushActiveCall(34263088u);
            Funcs.FUN_020ABB5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263088u))
            {
                return;
            }
        // R5 is advanced by 140 and stays there, so it now addresses the word read at offset 140
        // rather than the entry R0. The word there and the previous result go to FUN_020A8D4C.
        L21:
            Scheduler.Cycles += FetchCycles(34263072u, 6, true);
            ctx.R5 = ctx.R5 + 140u;
            ctx.R1 = (uint)ctx.R0;
            ctx.R0 = Word(ctx.R5);
            uint lal = (uint)ctx.R4;
            uint ral = (uint)0u;
            uint sumal = lal + ral;
            ctx.N = ((int)sumal) < 0;
            ctx.Z = sumal == 0;
            ctx.C = (sumal < lal);
            ctx.V = (((int)((lal ^ sumal) & (ral ^ sumal))) < 0);
            ctx.R2 = sumal;
            Scheduler.Cycles += JumpCycles(34245964u, true);
            ctx.R14 = 34263101u;
            PushActiveCall(34263100u);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263100u))
            {
                return;
            }
        // R4 becomes the stack pointer plus 4, and this address inside the frame is passed to the
        // remaining three calls.
        L22:
            Scheduler.Cycles += FetchCycles(34263072u, 2, true) + FetchCycles(34263104u, 3, true);
            ctx.R4 = ctx.R13 + 4u;
            ctx.R1 = (uint)ctx.R0;
            uint lam = (uint)ctx.R4;
            uint ram = (uint)0u;
            uint sumam = lam + ram;
            ctx.N = ((int)sumam) < 0;
            ctx.Z = sumam == 0;
            ctx.C = (sumam < lam);
            ctx.V = (((int)((lam ^ sumam) & (ram ^ sumam))) < 0);
            ctx.R0 = sumam;
            Scheduler.Cycles += JumpCycles(34226444u, true);
            ctx.R14 = 34263111u;
            PushActiveCall(34263110u);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263110u))
            {
                return;
            }
        // FUN_020A4174 gets the entry R2 and the frame address computed at L22.
        L23:
            Scheduler.Cycles += FetchCycles(34263104u, 4, true);
            ctx.R0 = (uint)ctx.R6;
            uint lan = (uint)ctx.R4;
            uint ran = (uint)0u;
            uint sumaa = lan + ran;
            ctx.N = ((int)sumaa) < 0;
            ctx.Z = sumaa == 0;
            ctx.C = (sumaa < lan);
            ctx.V = (((int)((lan ^ sumaa) & (ran ^ sumaa))) < 0);
            ctx.R1 = sumaa;
            Scheduler.Cycles += JumpCycles(34226548u, true);
            ctx.R14 = 34263119u;
            PushActiveCall(34263118u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263118u))
            {
                return;
            }
        // The last call gets only the frame address; control then falls into the exit block.
        L24:
            Scheduler.Cycles += FetchCycles(34263104u, 3, true);
            uint lar = (uint)ctx.R4;
            uint rar = (uint)0u;
            uint sumar = lar + rar;
            ctx.N = ((int)sumar) < 0;
            ctx.Z = sumar == 0;
            ctx.C = (sumar < lar);
            ctx.V = (((int)((lar ^ sumar) & (rar ^ sumar))) < 0);
            ctx.R0 = sumar;
            Scheduler.Cycles += JumpCycles(34226508u, true);
            ctx.R14 = 34263125u;
            PushActiveCall(34263124u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34263124u))
            {
                return;
            }
        // This second exit block matches L4 but reports 34263124 if it throws. The loop body never
        // repeats through the loop itself, because the break at its end runs after every pass that
        // is not left by a goto or the throw.
        L25:
            uint retaddr1;
            do
            {
                Scheduler.Cycles += 1 + FetchCycles(34263104u, 1, true);
                uint lao = (uint)ctx.R13;
                uint az = lao;
                ctx.R1 = (uint)Memory.Read32(az);
                uint t11 = (uint)Memory.Read32(az + 4u);
                ctx.R2 = t11;
                uint t31 = (uint)Memory.Read32(az + 8u);
                ctx.R3 = t31;
                uint t41 = (uint)Memory.Read32(az + 12u);
                ctx.R4 = t41;
                uint t51 = (uint)Memory.Read32(az + 16u);
                ctx.R5 = t51;
                uint t61 = (uint)Memory.Read32(az + 20u);
                ctx.R6 = t61;
                uint t71 = (uint)Memory.Read32(az + 24u);
                ctx.R7 = t71;
                retaddr1 = (uint)Memory.Read32(az + 28u);
                Scheduler.Cycles -= SequentialSaving(az, 8, false);
                ctx.R13 = (uint)(lao + 32u);
                Scheduler.Cycles += JumpCycles(retaddr1, (retaddr1 & 1u) != 0u);
                if ((retaddr1 & ~1u) != ra)
                {
                    key = (uint)(retaddr1 & ~1u);
                    switch (key)
                    {
                        case 34262872: goto L0;
                        case 34262892: goto L1;
                        case 34262908: goto L2;
                        case 34262916: goto L3;
                        case 34262924: goto L5;
                        case 34262954: goto L8;
                        case 34262972: goto L10;
                        case 34262982: goto L11;
                        case 34262998: goto L13;
                        case 34263040: goto L16;
                        case 34263068: goto L19;
                        case 34263124: goto L25;
                    }
                    if ((((uint)(retaddr1 & ~1u)) - (34262846u)) < 322u)
                    {
                        throw JumpError("FUN_020ACF3C", 34263124u, retaddr1);
                    }
                    tgt = ctx.R14;
                    IndirectJump(ctx, retaddr1);
                    TailJump(ctx, tgt, ra);
                }
                break;
            } while (true);
            // Sets the CPSR bit from the popped return address exactly as the first exit block
            // does, then the method ends.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~32u) | ((retaddr1 & 1u) << 5)), 255);
        }
    }
}
