/*
 * Recompiled Thumb routine that takes an object pointer in R0 and takes one of three paths. If the
 * word at offset 132 is nonzero, it releases the handle stored at offset 104 and returns 0.
 * Otherwise it calls the object's virtual slot at offset 12 and adds the signed step at 176 to the
 * value at 144. On a negative step it may reverse the step and update the object returned by that
 * call; on a non-negative step that reaches the limit at 184, it clamps, runs a byte-list loop on
 * the handle, releases it and returns 0. All other outcomes pass the call's result plus 36 and the
 * field block at 140 to FUN_02095118 and return 1. Guest memory, the ctx registers and the shared
 * Cycles counter carry all state; resume labels and return-address dispatch let the scheduler
 * re-enter or leave at any call site.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments and results follow the guest registers: R0 in, R0 out (0 or 1). R4–R7 and R13
        /// are restored from the 24-byte frame on each of the three exits, which lets R5, R6 and R7
        /// survive every nested call.
        /// </summary>
        public static void FUN_020C658C(RecompContext ctx)
        {
            NoteEntry(34366860u);
            // The caller's return address with the Thumb bit cleared. The epilogues compare the
            // popped link value against it to recognise a plain return, as opposed to a jump to an
            // internal label.
            var thumb_base = ctx.R14 & ~1u;
            // When a previous run unwound mid-call, execution resumes just after the matching call
            // site, skipping the prologue so the frame already on the guest stack is reused.
            if (HasPendingResume)
            {
                if (TakePendingResume(34366880u)) goto l_0x020C659E;
                if (TakePendingResume(34366892u)) goto l_0x020C65A4;
                if (TakePendingResume(34366898u)) goto l_0x020C65A8;
                if (TakePendingResume(34366990u)) goto l_0x020C65E4;
                if (TakePendingResume(34367004u)) goto l_0x020C65F0;
                if (TakePendingResume(34367016u)) goto l_0x020C65F8;
                if (TakePendingResume(34367034u)) goto l_0x020C6608;
                if (TakePendingResume(34367066u)) goto l_0x020C661C;
                if (TakePendingResume(34367074u)) goto l_0x020C6622;
                if (TakePendingResume(34367086u)) goto l_0x020C6632;
                if (TakePendingResume(34367098u)) goto l_0x020C6640;
                if (TakePendingResume(34367104u)) goto l_0x020C6648;
                if (TakePendingResume(34367106u)) goto l_0x020C664C;
                if (TakePendingResume(34367118u)) goto l_0x020C665C;
                if (TakePendingResume(34367130u)) goto l_0x020C6670;
                if (TakePendingResume(34367140u)) goto l_0x020C667C;
            }
            Cycles += FetchCycles(34366848u, 7, true);
            // The scheduler gets a chance to run pending events before any work is done; NoteBlock
            // records this block entry.
            NoteBlock(ctx,34366860u);if(Cycles>=NextEvent){HandleEvents(ctx,34366860u);}
            // Pushes R3–R7 and LR. The R3 slot only reserves the word at [SP] that later holds the
            // fifth argument for FUN_01FF877C; the pop reloads it into R3.
            var r13_2 = ctx.R13;
            var var_r13_3 = r13_2 - 24u;
            Write32(var_r13_3, ctx.R3);
            Write32(var_r13_3 + 4u, ctx.R4);
            Write32(var_r13_3 + 8u, ctx.R5);
            Write32(var_r13_3 + 12u, ctx.R6);
            Write32(var_r13_3 + 16u, ctx.R7);
            Write32(var_r13_3 + 20u, ctx.R14);
            Cycles -= SequentialSaving(var_r13_3, 6, true);
            ctx.R13 = r13_2 - 24u;
            // R5 keeps the object pointer for the whole routine, because callees preserve R4–R7
            // while R0–R3 are overwritten.
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 132u;
            ctx.R1 = Word(ctx.R1);
            var cmp_8 = ctx.R1;
            var cmp_9 = 0u;
            var var_cmp_10 = cmp_8 - cmp_9;
            ctx.N = (int)var_cmp_10 < 0; ctx.Z = var_cmp_10 == 0u; ctx.C = cmp_8 >= cmp_9; ctx.V = (int)((cmp_8 ^ cmp_9) & (cmp_8 ^ var_cmp_10)) < 0;
            // A zero word at offset 132 selects the update path; R0 still equals the object
            // pointer there, which that path relies on for the virtual call.
            if (ctx.Z)
            {
                Cycles += JumpCycles(34366892u, true);
                goto l_0x020C65A4;
            }
            Cycles += FetchCycles(34366848u, 3, true);
            // The handle at offset 104 is passed to FUN_020936EC before the field is cleared.
            ctx.R0 = Word(ctx.R5 + 104u);
            Cycles += JumpCycles(34158316u, true);
            ctx.R14 = 34366881u;
            PushActiveCall(34366880u);FUN_020936EC(ctx);PopActiveCall();
            // If the callee started unwinding and this call site is not where it should resume,
            // the frame is abandoned at once; otherwise control falls through to the label below.
            if(IsUnwinding && !TryResumeAt(34366880u)) return;
            l_0x020C659E:
            Cycles += 1 + FetchCycles(34366880u, 6, true);
            // R0 = 0 is the return value of this release path; the same constant is then stored to
            // clear the handle field.
            ctx.R0 = 0u;
            Write32(ctx.R5 + 104u, ctx.R0);
            ctx.R1 = 1u;
            var add_19 = ctx.R5;
            var add_20 = 100u;
            var var_add_21 = add_19 + add_20;
            ctx.N = (int)var_add_21 < 0; ctx.Z = var_add_21 == 0u; ctx.C = var_add_21 < add_19; ctx.V = (int)((add_19 ^ var_add_21) & (add_20 ^ var_add_21)) < 0;
            ctx.R5 = var_add_21;
            // The flag byte at offset 100 is set to 1, marking the handle as released.
            Write8(ctx.R5, (byte)ctx.R1);
            var r13_29 = ctx.R13;
            var var_r13_31 = r13_29;
            ctx.R3 = Read32(var_r13_31);
            ctx.R4 = Read32(var_r13_31 + 4u);
            ctx.R5 = Read32(var_r13_31 + 8u);
            ctx.R6 = Read32(var_r13_31 + 12u);
            ctx.R7 = Read32(var_r13_31 + 16u);
            var var_r13_30 = Read32(var_r13_31 + 20u);
            Cycles -= SequentialSaving(var_r13_31, 6, false);
            ctx.R13 = r13_29 + 24u;
            Cycles += JumpCycles(var_r13_30, (var_r13_30 & 1u) != 0u);
            // A popped address equal to the caller's return address is an ordinary return; any
            // other value is a computed jump that must be routed.
            if ((var_r13_30 & ~1u) != thumb_base)
            {
                switch (var_r13_30 & ~1u)
                {
                    case 34366892u: goto l_0x020C65A4;
                    case 34366898u: goto l_0x020C65A8;
                    case 34367034u: goto l_0x020C6608;
                    case 34367074u: goto l_0x020C6622;
                    case 34367104u: goto l_0x020C6648;
                    case 34367106u: goto l_0x020C664C;
                    case 34367130u: goto l_0x020C6670;
                    default:
                        // The unsigned subtraction folds two bounds into one test: addresses from
                        // 34366862 up to 34367167 fall inside this routine but match no label, so
                        // they are fatal. For example, the entry 34366860 wraps to a huge value,
                        // so it counts as outside and goes to IndirectJump.
                        if ((var_r13_30 & ~1u) - 34366862u < 306u) throw JumpError("FUN_020C658C", 34366890u, var_r13_30);
                        var return_target = ctx.R14;
                        IndirectJump(ctx, var_r13_30);
                        TailJump(ctx, return_target, thumb_base);
                        break;
                }
            }
            // Bit 0 of the popped address sets the CPSR T bit (bit 5), so the caller continues in
            // Thumb or ARM state as encoded.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((var_r13_30 & 1u) << 5), 255);return;
            l_0x020C65A4:
            Cycles += FetchCycles(34366880u, 3, true);
            // The first word of the object is a table pointer; the entry at offset 12 is called
            // with R0 = object.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 12u);
            var ret_addr_49 = ctx.R1;
            ctx.R14 = 34366899u;
            var j_var_r1_50 = ret_addr_49;
            Cycles += JumpCycles(j_var_r1_50, (j_var_r1_50 & 1u) != 0u);
            ctx.R14 = 34366899u;
            // LookupFunc resolves the guest address, with its Thumb bit, to the recompiled
            // routine.
            LookupFunc(j_var_r1_50)(ctx);
            if(IsUnwinding && !TryResumeAt(34366898u)) return;
            l_0x020C65A8:
            Cycles += FetchCycles(34366880u, 7, true) + FetchCycles(34366912u, 8, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 144u;
            ctx.R2 = Word(ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 176u;
            ctx.R3 = Word(ctx.R1);
            // R4 keeps the virtual call's result; R6 = R4 + 36 is the first argument to
            // FUN_02095118 on every path that reaches it.
            ctx.R4 = ctx.R0;
            // The new value (offset 144 plus the step at 176) is stored before either range check,
            // so it persists even when the value is later clamped.
            ctx.R1 = ctx.R2 + ctx.R3;
            ctx.R2 = ctx.R5;
            ctx.R6 = ctx.R4;
            ctx.R2 = ctx.R2 + 144u;
            ctx.R6 = ctx.R6 + 36u;
            Write32(ctx.R2, ctx.R1);
            var cmp_89 = ctx.R3;
            var cmp_90 = 0u;
            var var_cmp_91 = cmp_89 - cmp_90;
            ctx.N = (int)var_cmp_91 < 0; ctx.V = (int)((cmp_89 ^ cmp_90) & (cmp_89 ^ var_cmp_91)) < 0;
            // N == V after comparing with 0 means the step is non-negative (signed), so it goes to
            // the upper-limit check.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(34367034u, true);
                goto l_0x020C6608;
            }
            Cycles += FetchCycles(34366912u, 3, true);
            Cycles += ReadWordCycles(34367144u);
            // This literal is the signed lower bound for a decreasing value; sums at or above it
            // skip the reversal and go straight to the common exit.
            ctx.R2 = 4294721536u;
            var cmp_101 = ctx.R1;
            var cmp_102 = ctx.R2;
            var var_cmp_103 = cmp_101 - cmp_102;
            ctx.N = (int)var_cmp_103 < 0; ctx.V = (int)((cmp_101 ^ cmp_102) & (cmp_101 ^ var_cmp_103)) < 0;
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(34367130u, true);
                goto l_0x020C6670;
            }
            Cycles += FetchCycles(34366912u, 5, true) + FetchCycles(34366944u, 16, true) + FetchCycles(34366976u, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 176u;
            ctx.R3 = Word(ctx.R1);
            // The arithmetic shift of the bound gives -1 (-245760 >> 18 floors -0.9375 to -1), so
            // the multiply negates the step. For example, a step of -3000 becomes 3000.
            ctx.R1 = (uint)((int)ctx.R2 >> 18);
            ctx.R2 = ctx.R3;
            var mul_141 = ctx.R1 * ctx.R2;
            ctx.R2 = mul_141;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 176u;
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 180u;
            ctx.R2 = Word(ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 140u;
            // The word at 180 is copied to 140, and the word at 188 is copied to 148, refreshing
            // the block later passed to FUN_02095118.
            Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 188u;
            ctx.R2 = Word(ctx.R1);
            ctx.R1 = ctx.R5;
            var add_156 = ctx.R1;
            var add_157 = 148u;
            var var_add_158 = add_156 + add_157;
            ctx.C = var_add_158 < add_156; ctx.V = (int)((add_156 ^ var_add_158) & (add_157 ^ var_add_158)) < 0;
            ctx.R1 = var_add_158;
            Write32(ctx.R1, ctx.R2);
            Cycles += ReadWordCycles(34367148u);
            ctx.R2 = 34466808u;
            ctx.R1 = 0u;
            var ldr_165 = 2u;
            ctx.N = (int)ldr_165 < 0; ctx.Z = ldr_165 == 0u;
            ctx.R7 = ldr_165;
            // Two signed halfwords from the table are loaded, at byte offsets 0 and 2; R7 = 2
            // supplies the second offset and is reused for the shifts below.
            ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R2 = SignedHalfword(ctx.R2 + ctx.R7);
            Cycles += 2u;
            ctx.R14 = 34366991u;
            PushActiveCall(34366990u);FUN_01FF87CC(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34366990u)) return;
            l_0x020C65E4:
            Cycles += FetchCycles(34366976u, 7, true);
            // R7 << 11 gives 4096, stored at [SP] as the fifth argument. R3 is -4096, and R0 and
            // R1 both carry the saved result.
            ctx.R2 = ctx.R7 << 11;
            Cycles += ReadWordCycles(34367152u);
            ctx.R3 = 4294963200u;
            Write32(ctx.R13, ctx.R2);
            ctx.R0 = ctx.R4;
            var add_181 = ctx.R4;
            var add_182 = 0u;
            var var_add_183 = add_181 + add_182;
            ctx.N = (int)var_add_183 < 0; ctx.Z = var_add_183 == 0u; ctx.C = var_add_183 < add_181; ctx.V = (int)((add_181 ^ var_add_183) & (add_182 ^ var_add_183)) < 0;
            ctx.R1 = var_add_183;
            Cycles += 2u;
            ctx.R14 = 34367005u;
            PushActiveCall(34367004u);FUN_01FF877C(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367004u)) return;
            l_0x020C65F0:
            Cycles += FetchCycles(34366976u, 2, true) + FetchCycles(34367008u, 4, true);
            ctx.R0 = Word(ctx.R4 + 32u);
            Cycles += ReadWordCycles(34367156u);
            ctx.R2 = 410u;
            // R1 becomes the sign extension of the field at R4 + 32, so R1:R0 is a signed 64-bit
            // value. R3:R2 is 410 as a 64-bit value.
            var r1_1_190 = (uint)((int)ctx.R0 >> 31);
            ctx.C = (ctx.R0 & 1073741824u) != 0u;
            ctx.R1 = r1_1_190;
            var eq_arg1_191 = 0u;
            ctx.N = (int)eq_arg1_191 < 0; ctx.Z = eq_arg1_191 == 0u;
            ctx.R3 = eq_arg1_191;
            Cycles += JumpCycles(33654216u, false);
            ctx.R14 = 34367017u;
            PushActiveCall(34367016u);FUN_020185C8(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367016u)) return;
            l_0x020C65F8:
            Cycles += FetchCycles(34367008u, 9, true);
            ctx.R2 = ctx.R7 << 10;
            var add_205 = ctx.R0;
            var add_206 = ctx.R2;
            var var_add_207 = add_205 + add_206;
            ctx.C = var_add_207 < add_205;
            ctx.R2 = var_add_207;
            Cycles += ReadWordCycles(34367160u);
            ctx.R0 = 0u;
            // The 64-bit result is divided by 4096 with rounding: 2048 (R7 << 10) is added, the
            // carry goes into the high word, and the value is shifted right 12 across both words.
            // For example, 6144 becomes 8192 and then 2, whereas truncation would give 1.
            ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            // The rescaled value replaces the field at R4 + 32, then control joins the common
            // exit.
            Write32(ctx.R4 + 32u, ctx.R1);
            Cycles += JumpCycles(34367130u, true);
            goto l_0x020C6670;
            l_0x020C6608:
            Cycles += FetchCycles(34367008u, 3, true) + FetchCycles(34367040u, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184u;
            ctx.R2 = Word(ctx.R0);
            var cmp_215 = ctx.R1;
            var cmp_216 = ctx.R2;
            var var_cmp_217 = cmp_215 - cmp_216;
            ctx.N = (int)var_cmp_217 < 0; ctx.V = (int)((cmp_215 ^ cmp_216) & (cmp_215 ^ var_cmp_217)) < 0;
            // Values still below the limit at 184 (signed) skip clamping; otherwise the limit
            // itself is written back to 144.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(34367130u, true);
                goto l_0x020C6670;
            }
            Cycles += FetchCycles(34367040u, 11, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144u;
            Write32(ctx.R0, ctx.R2);
            ctx.R0 = Word(ctx.R5 + 104u);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            // The call gets the handle, the field blocks at 140 and 180, and byte 9 of the handle
            // object.
            ctx.R3 = Read8(ctx.R0 + 9u);
            ctx.R1 = ctx.R1 + 140u;
            var add_227 = ctx.R2;
            var add_228 = 180u;
            var var_add_229 = add_227 + add_228;
            ctx.N = (int)var_add_229 < 0; ctx.Z = var_add_229 == 0u; ctx.C = var_add_229 < add_227; ctx.V = (int)((add_227 ^ var_add_229) & (add_228 ^ var_add_229)) < 0;
            ctx.R2 = var_add_229;
            Cycles += JumpCycles(34180900u, true);
            ctx.R14 = 34367067u;
            PushActiveCall(34367066u);FUN_02098F24(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367066u)) return;
            l_0x020C661C:
            Cycles += FetchCycles(34367040u, 3, true) + FetchCycles(34367072u, 1, true);
            ctx.R4 = 0u;
            ctx.R7 = ctx.R4;
            Cycles += ReadWordCycles(34367164u);
            // R6 points at a byte list ending in zero, with R4 as the index. R7 = 0 is the first
            // argument to FUN_02092380 each iteration; neither changes across the calls.
            ctx.R6 = 35288428u;
            Cycles += JumpCycles(34367106u, true);
            goto l_0x020C664C;
            l_0x020C6622:
            Cycles += FetchCycles(34367072u, 6, true);
            // This is the loop head, so scheduler events are checked once per list byte.
            NoteBlock(ctx,34367074u);if(Cycles>=NextEvent){HandleEvents(ctx,34367074u);}
            ctx.R0 = Word(ctx.R5 + 104u);
            // The current list byte is stored at byte 7 of the handle, and the byte read back
            // becomes FUN_02098988's argument.
            Write8(ctx.R0 + 7u, (byte)ctx.R1);
            ctx.R0 = Word(ctx.R5 + 104u);
            ctx.R0 = Read8(ctx.R0 + 7u);
            Cycles += JumpCycles(34179464u, true);
            ctx.R14 = 34367087u;
            PushActiveCall(34367086u);FUN_02098988(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367086u)) return;
            l_0x020C6632:
            Cycles += FetchCycles(34367072u, 2, true);
            var cmp_302 = ctx.R0;
            ctx.Z = cmp_302 == 0u;
            // A zero result skips both follow-up calls for this byte, and the loop moves on to the
            // next index.
            if (ctx.Z)
            {
                Cycles += JumpCycles(34367104u, true);
                goto l_0x020C6648;
            }
            Cycles += FetchCycles(34367072u, 4, true);
            ctx.R1 = Word(ctx.R5 + 104u);
            var add_315 = ctx.R7;
            var add_316 = 0u;
            var var_add_317 = add_315 + add_316;
            ctx.N = (int)var_add_317 < 0; ctx.Z = var_add_317 == 0u; ctx.C = var_add_317 < add_315; ctx.V = (int)((add_315 ^ var_add_317) & (add_316 ^ var_add_317)) < 0;
            ctx.R0 = var_add_317;
            Cycles += JumpCycles(34153344u, true);
            ctx.R14 = 34367099u;
            PushActiveCall(34367098u);FUN_02092380(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367098u)) return;
            l_0x020C6640:
            Cycles += FetchCycles(34367072u, 3, true);
            ctx.R0 = Word(ctx.R5 + 104u);
            Cycles += JumpCycles(34218628u, true);
            ctx.R14 = 34367105u;
            PushActiveCall(34367104u);FUN_020A2284(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367104u)) return;
            l_0x020C6648:
            Cycles += FetchCycles(34367104u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            l_0x020C664C:
            Cycles += FetchCycles(34367104u, 3, true);
            ctx.R1 = Read8(ctx.R6 + ctx.R4);
            var cmp_364 = ctx.R1;
            var cmp_365 = 0u;
            var var_cmp_366 = cmp_364 - cmp_365;
            ctx.N = (int)var_cmp_366 < 0; ctx.Z = var_cmp_366 == 0u; ctx.C = cmp_364 >= cmp_365; ctx.V = (int)((cmp_364 ^ cmp_365) & (cmp_364 ^ var_cmp_366)) < 0;
            // A nonzero byte runs another iteration; an empty list (first byte zero) goes straight
            // to the release below.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(34367074u, true);
                goto l_0x020C6622;
            }
            Cycles += FetchCycles(34367104u, 3, true);
            ctx.R0 = Word(ctx.R5 + 104u);
            Cycles += JumpCycles(34158316u, true);
            ctx.R14 = 34367119u;
            PushActiveCall(34367118u);FUN_020936EC(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367118u)) return;
            l_0x020C665C:
            Cycles += 1 + FetchCycles(34367104u, 6, true);
            // After the loop, the handle is released and cleared the same way as on the early
            // path, and the routine returns 0.
            ctx.R0 = 0u;
            Write32(ctx.R5 + 104u, ctx.R0);
            ctx.R1 = 1u;
            var add_382 = ctx.R5;
            var add_383 = 100u;
            var var_add_384 = add_382 + add_383;
            ctx.N = (int)var_add_384 < 0; ctx.Z = var_add_384 == 0u; ctx.C = var_add_384 < add_382; ctx.V = (int)((add_382 ^ var_add_384) & (add_383 ^ var_add_384)) < 0;
            ctx.R5 = var_add_384;
            Write8(ctx.R5, (byte)ctx.R1);
            var r13_397 = ctx.R13;
            var var_r13_399 = r13_397;
            ctx.R3 = Read32(var_r13_399);
            ctx.R4 = Read32(var_r13_399 + 4u);
            ctx.R5 = Read32(var_r13_399 + 8u);
            ctx.R6 = Read32(var_r13_399 + 12u);
            ctx.R7 = Read32(var_r13_399 + 16u);
            var var_r13_398 = Read32(var_r13_399 + 20u);
            Cycles -= SequentialSaving(var_r13_399, 6, false);
            ctx.R13 = r13_397 + 24u;
            Cycles += JumpCycles(var_r13_398, (var_r13_398 & 1u) != 0u);
            if ((var_r13_398 & ~1u) != thumb_base)
            {
                switch (var_r13_398 & ~1u)
                {
                    case 34366892u: goto l_0x020C65A4;
                    case 34366898u: goto l_0x020C65A8;
                    case 34367034u: goto l_0x020C6608;
                    case 34367074u: goto l_0x020C6622;
                    case 34367104u: goto l_0x020C6648;
                    case 34367106u: goto l_0x020C664C;
                    case 34367130u: goto l_0x020C6670;
                    default:
                        if ((var_r13_398 & ~1u) - 34366862u < 306u) throw JumpError("FUN_020C658C", 34367128u, var_r13_398);
                        var return_target = ctx.R14;
                        IndirectJump(ctx, var_r13_398);
                        TailJump(ctx, return_target, thumb_base);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((var_r13_398 & 1u) << 5), 255);return;
            l_0x020C6670:
            Cycles += FetchCycles(34367104u, 3, true) + FetchCycles(34367136u, 2, true);
            // R0 = the virtual result plus 36 (R6), and R1 = the object's block at 140, for
            // FUN_02095118.
            ctx.R5 = ctx.R5 + 140u;
            ctx.R0 = ctx.R6;
            var add_415 = ctx.R5;
            var add_416 = 0u;
            var var_add_417 = add_415 + add_416;
            ctx.N = (int)var_add_417 < 0; ctx.Z = var_add_417 == 0u; ctx.C = var_add_417 < add_415; ctx.V = (int)((add_415 ^ var_add_417) & (add_416 ^ var_add_417)) < 0;
            ctx.R1 = var_add_417;
            Cycles += JumpCycles(34165016u, true);
            ctx.R14 = 34367141u;
            PushActiveCall(34367140u);FUN_02095118(ctx);PopActiveCall();
            if(IsUnwinding && !TryResumeAt(34367140u)) return;
            l_0x020C667C:
            Cycles += 1 + FetchCycles(34367136u, 2, true);
            // This common exit returns 1, unlike the two release paths, which return 0.
            var mov_426 = 1u;
            ctx.N = (int)mov_426 < 0; ctx.Z = mov_426 == 0u;
            ctx.R0 = mov_426;
            var r13_427 = ctx.R13;
            var var_r13_429 = r13_427;
            ctx.R3 = Read32(var_r13_429);
            ctx.R4 = Read32(var_r13_429 + 4u);
            ctx.R5 = Read32(var_r13_429 + 8u);
            ctx.R6 = Read32(var_r13_429 + 12u);
            ctx.R7 = Read32(var_r13_429 + 16u);
            var var_r13_428 = Read32(var_r13_429 + 20u);
            Cycles -= SequentialSaving(var_r13_429, 6, false);
            ctx.R13 = r13_427 + 24u;
            Cycles += JumpCycles(var_r13_428, (var_r13_428 & 1u) != 0u);
            if ((var_r13_428 & ~1u) != thumb_base)
            {
                switch (var_r13_428 & ~1u)
                {
                    case 34366892u: goto l_0x020C65A4;
                    case 34366898u: goto l_0x020C65A8;
                    case 34367034u: goto l_0x020C6608;
                    case 34367074u: goto l_0x020C6622;
                    case 34367104u: goto l_0x020C6648;
                    case 34367106u: goto l_0x020C664C;
                    case 34367130u: goto l_0x020C6670;
                    default:
                        if ((var_r13_428 & ~1u) - 34366862u < 306u) throw JumpError("FUN_020C658C", 34367142u, var_r13_428);
                        var return_target = ctx.R14;
                        IndirectJump(ctx, var_r13_428);
                        TailJump(ctx, return_target, thumb_base);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((var_r13_428 & 1u) << 5), 255);return;
        }
    }
}
