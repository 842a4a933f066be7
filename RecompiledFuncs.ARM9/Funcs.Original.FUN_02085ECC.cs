/*
 * Walks three signed-byte slots starting at address 35256324, skipping any slot that holds -1. For
 * each other slot it uses the byte as an index into 598-byte records based at 35265420 and passes
 * that record to FUN_02025A28. It then classifies the slot with FUN_02085DFC and dispatches on a
 * result of 0 to 6 through a halfword jump table. Five of the seven table targets report a fixed
 * code through FUN_0205CEA8 and leave the function at once; one target queries FUN_02076A8C,
 * adjusts the record and fills a 224-byte stack buffer before going on to the next slot. r4, r5,
 * r6 and r7 carry state across the calls. Every call site is also a resume point, so an
 * interrupted pass can re-enter the body without running the prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary> Contains all the functions that have been recompiled. </summary>
public static partial class Funcs
{
    /// <summary> Contains unmodified variants of some functions. </summary>
    public static partial class Original
    {
        /// <summary> 0x2085ecc </summary>
        public static void FUN_02085ECC(RecompContext ctx)
        {
            // Entry is recorded under the function's own address, 34102988.
            Recomp.NoteEntry(34102988);
            // Bit 0 of R14 is the Thumb marker and is cleared. The epilogue compares the popped
            // link value with this address to tell a normal return from a redirected one.
            uint return_address = ctx.R14 & ~1u;
            // During a resume, each candidate address is offered in turn. These are block heads
            // and the instructions just after calls. The first one TakePendingResume accepts jumps
            // straight into the body, skipping the prologue and the register setup below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34102998)) goto loc_2085ED6;
                if (Recomp.TakePendingResume(34103024)) goto loc_2085EF0;
                if (Recomp.TakePendingResume(34103032)) goto loc_2085EF8;
                if (Recomp.TakePendingResume(34103062)) goto loc_2085F16;
                if (Recomp.TakePendingResume(34103066)) goto loc_2085F1A;
                if (Recomp.TakePendingResume(34103070)) goto loc_2085F1E;
                if (Recomp.TakePendingResume(34103072)) goto loc_2085F20;
                if (Recomp.TakePendingResume(34103078)) goto loc_2085F26;
                if (Recomp.TakePendingResume(34103084)) goto loc_2085F2C;
                if (Recomp.TakePendingResume(34103092)) goto loc_2085F34;
                if (Recomp.TakePendingResume(34103098)) goto loc_2085F3A;
                if (Recomp.TakePendingResume(34103108)) goto loc_2085F44;
                if (Recomp.TakePendingResume(34103122)) goto loc_2085F52;
                if (Recomp.TakePendingResume(34103128)) goto loc_2085F58;
                if (Recomp.TakePendingResume(34103134)) goto loc_2085F5E;
                if (Recomp.TakePendingResume(34103138)) goto loc_2085F62;
                if (Recomp.TakePendingResume(34103142)) goto loc_2085F66;
                if (Recomp.TakePendingResume(34103144)) goto loc_2085F68;
                if (Recomp.TakePendingResume(34103154)) goto loc_2085F72;
                if (Recomp.TakePendingResume(34103162)) goto loc_2085F7A;
                if (Recomp.TakePendingResume(34103164)) goto loc_2085F7C;
                if (Recomp.TakePendingResume(34103170)) goto loc_2085F82;
                if (Recomp.TakePendingResume(34103176)) goto loc_2085F88;
                if (Recomp.TakePendingResume(34103184)) goto loc_2085F90;
                if (Recomp.TakePendingResume(34103192)) goto loc_2085F98;
                if (Recomp.TakePendingResume(34103224)) goto loc_2085FB8;
                if (Recomp.TakePendingResume(34103232)) goto loc_2085FC0;
                if (Recomp.TakePendingResume(34103240)) goto loc_2085FC8;
                if (Recomp.TakePendingResume(34103244)) goto loc_2085FCC;
                if (Recomp.TakePendingResume(34103252)) goto loc_2085FD4;
                if (Recomp.TakePendingResume(34103258)) goto loc_2085FDA;
                if (Recomp.TakePendingResume(34103264)) goto loc_2085FE0;
                if (Recomp.TakePendingResume(34103266)) goto loc_2085FE2;
                if (Recomp.TakePendingResume(34103272)) goto loc_2085FE8;
            }
            // Each block adds its fetch cost before doing work. A block that can be entered by a
            // branch also notes itself and runs HandleEvents once Cycles reaches NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34102976, 5, true);
            Recomp.NoteBlock(ctx, 34102988);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34102988);
            uint sp = ctx.R13;
            // Pushes r3-r7 and lr as six words, lowest register at the lowest address. The pop at
            // loc_2085FE8 reads them back from the same offsets, 0 to 20.
            uint var_stack_b0 = sp - 24;
            NTRModern.ARM9.Memory.Write32((uint)(var_stack_b0), ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(var_stack_b0) + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(var_stack_b0) + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(var_stack_b0) + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(var_stack_b0) + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32((uint)(var_stack_b0) + 20, ctx.R14);
            // The discount for a six-word sequential store is subtracted, so the push is not
            // charged as six separate writes.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(var_stack_b0, 6, true);
            ctx.R13 = sp - 24;
            // A further 224 bytes are reserved. sp then addresses a scratch buffer of that size,
            // which is used only on the loc_2085F68 path.
            ctx.R13 = ctx.R13 - 224;
            /* mov r6, #0 */
            ctx.R6 = 0;
            // The literal-pool value placed in r7 is the base of the 598-byte records. r6, set
            // just above, is the slot index.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34103276);
            /* ldr r7, [0x2085fec] */
            ctx.R7 = 35265420u;
            // Enters the loop at its bound check, so with r6 = 0 the body runs for r6 = 0, 1 and
            // 2.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103266, true);
            goto loc_2085FE2;
        loc_2085ED6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34102976, 5, true) + CPUTiming.FetchCycles(34103008, 2, true);
            Recomp.NoteBlock(ctx, 34102998);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34102998);
            // r0 is the base of the slot array. r1 receives slot r6 sign-extended, so a byte of
            // 0xFF becomes 0xFFFFFFFF.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34103280);
            /* ldr r0, [0x2085ff0] */
            ctx.R0 = 35256324u;
            /* ldrsb r1, [r0, r6] */
            ctx.R1 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
            // r5 keeps the slot's address so later blocks can reread the same byte after calls
            // overwrite r0-r3.
            ctx.R5 = ctx.R0 + ctx.R6;
            /* mov r0, #0 */
            ctx.R0 = 0;
            /* mvn r0, r0 */
            ctx.R0 = ~ctx.R0;
            /* cmp r1, r0 */
            { uint s = ctx.R1, o = ctx.R0, r = s - o; ctx.Z = r == 0; }
            // mvn of 0 yields 0xFFFFFFFF, so Z is set only for a slot byte of 0xFF. Such a slot is
            // skipped straight to the increment.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103264, true);
                goto loc_2085FE0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103008, 6, true);
            // Builds the record address r7 + slot * 598; for slot 2 that is r7 + 1196. It is
            // passed in r1 to FUN_02025A28, with r0 = 13.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34103284);
            /* mov r2, #0x256 */
            ctx.R2 = 598;
            /* mov r0, #0xd */
            ctx.R0 = 13;
            /* mul r2, r1, r2 */
            { uint a = ctx.R1, b = ctx.R2, res = a * b; ctx.R2 = res; }
            /* add r1, r7, r2 */
            { uint s = ctx.R7, o = ctx.R2, r = (uint)(s + o); ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < s; ctx.V = (int)((s ^ r) & (o ^ r)) < 0; ctx.R1 = r; }
            // Every call follows one pattern. R14 gets the return point with bit 0 set, and the
            // call is bracketed by PushActiveCall and PopActiveCall. If an unwind is pending that
            // TryResumeAt cannot land here, this function returns at once.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34103025;
            Recomp.PushActiveCall(34103024);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103024)) return;
        loc_2085EF0:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103008, 4, true);
            // The flag-setting form of mov, so N and Z are updated along with r0 = 0.
            uint var_add_ec = 0; ctx.N = (int)var_add_ec < 0; ctx.Z = var_add_ec == 0; ctx.R0 = var_add_ec;
            /* ldrsb r0, [r5, r0] */
            ctx.R0 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34102780, true);
            ctx.R14 = 34103033;
            Recomp.PushActiveCall(34103032);
            Funcs.FUN_02085DFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103032)) return;
        loc_2085EF8:
            /* cmp r0, #6 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103008, 2, true);
            { uint s = ctx.R0, o = 6, r = s - o; ctx.Z = r == 0; ctx.C = s >= o; }
            // C && !Z is an unsigned greater-than. Results above 6, including negative ones read
            // as large unsigned values, skip the slot; 0 to 6 index the table.
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103264, true);
                goto loc_2085FE0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103008, 2, true) + CPUTiming.FetchCycles(34103040, 4, true);
            { uint a = ctx.R0, b = ctx.R0; uint r = (uint)(a + b); ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
            /* add r0, r0, pc */
            ctx.R0 = ctx.R0 + 34103042u;
            // The entry address works out to 34103048 + 2 * index. Index 3, for example, reads the
            // halfword at 34103054.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6);
            // The shift left by 16 followed by an arithmetic shift right by 16 sign-extends the
            // halfword, so table offsets can be negative.
            ctx.R0 = ctx.R0 << 16;
            /* asrs r0, r0, #0x10 */
            uint var_asrs_ef68 = (uint)((int)ctx.R0 >> 16);
            // Carry takes bit 15 of the pre-shift value, the last bit the asr shifts out.
            ctx.C = (ctx.R0 & 0x8000u) != 0u; ctx.R0 = var_asrs_ef68;
            /* add pc, pc, r0 */
            uint var_add_ef70 = 34103050u + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(var_add_ef70, true);
            uint var_and_ef78 = var_add_ef70 & ~1u;
            // Matches the target against the seven known handlers through a three-way range split.
            // Any other address throws SwitchError, naming the function, the branch site and the
            // computed target.
            if (var_and_ef78 <= 34103078u)
            {
                switch (var_and_ef78)
                {
                    case 34103062: goto loc_2085F16;
                    case 34103072: goto loc_2085F20;
                    case 34103078: goto loc_2085F26;
                }
            }
            else if (var_and_ef78 <= 34103092u)
            {
                switch (var_and_ef78)
                {
                    case 34103084: goto loc_2085F2C;
                    case 34103092: goto loc_2085F34;
                }
            }
            else
            {
                switch (var_and_ef78)
                {
                    case 34103098: goto loc_2085F3A;
                    case 34103264: goto loc_2085FE0;
                }
            }
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_02085ECC", 34103046u, var_add_ef70);
        loc_2085F16:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103040, 2, true);
            // Handler for code 225. It sets r0 = 0 and r1 = 225, then falls into the shared report
            // call.
            ctx.R0 = 0;
            /* mov r1, #0xe1 */
            uint var_mov_ef90 = 225; ctx.N = (int)var_mov_ef90 < 0; ctx.Z = var_mov_ef90 == 0; ctx.R1 = var_mov_ef90;
        // Shared call of FUN_0205CEA8 with r0 = 0 and a code in r1. It is reached from
        // loc_2085F16, loc_2085F20, loc_2085F26, loc_2085F2C, loc_2085F34 and loc_2085FDA, with
        // codes 225, 226, 227, 288, 289 and 22.
        loc_2085F1A:
            /* bl 0x205cea8 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103040, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34103066);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34103066);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 34103071;
            Recomp.PushActiveCall(34103070);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103070)) return;
        loc_2085F1E:
            /* b 0x2085fe8 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103040, 1, true);
            // Branches to the epilogue, so every path through loc_2085F1A ends the slot loop
            // without visiting the remaining slots.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103272, true);
            goto loc_2085FE8;
        loc_2085F20:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103072, 3, true);
            ctx.R0 = 0;
            /* mov r1, #0xe2 */
            uint var_mov_efa8 = 226; ctx.N = (int)var_mov_efa8 < 0; ctx.Z = var_mov_efa8 == 0; ctx.R1 = var_mov_efa8;
            // Handler for code 226. It sets r0 = 0 and rejoins the shared call at loc_2085F1A.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103066, true);
            goto loc_2085F1A;
        loc_2085F26:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103072, 3, true);
            ctx.R0 = 0;
            /* mov r1, #0xe3 */
            uint var_mov_efc0 = 227; ctx.N = (int)var_mov_efc0 < 0; ctx.Z = var_mov_efc0 == 0; ctx.R1 = var_mov_efc0;
            // Handler for code 227. It sets r0 = 0 and rejoins the shared call at loc_2085F1A.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103066, true);
            goto loc_2085F1A;
        loc_2085F2C:
            /* mov r1, #0x12 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103072, 4, true);
            ctx.R1 = 18;
            /* mov r0, #0 */
            ctx.R0 = 0;
            /* lsl r1, r1, #4 */
            uint var_lsl_efd0 = ctx.R1 << 4; ctx.N = (int)var_lsl_efd0 < 0; ctx.Z = var_lsl_efd0 == 0; ctx.C = (ctx.R1 & 0x10000000u) != 0u; ctx.R1 = var_lsl_efd0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103066, true);
            goto loc_2085F1A;
        loc_2085F34:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103072, 3, true);
            uint var_ldr_efd8 = 0; ctx.N = (int)var_ldr_efd8 < 0; ctx.Z = var_ldr_efd8 == 0; ctx.R0 = var_ldr_efd8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34103288);
            /* ldr r1, [0x2085ff8] */
            ctx.R1 = 289u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103066, true);
            goto loc_2085F1A;
        loc_2085F3A:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103072, 3, true) + CPUTiming.FetchCycles(34103104, 2, true);
            ctx.R0 = 0;
            // Rereads the slot and calls FUN_02076A8C with r1 = 2.
            ctx.R0 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            /* mov r1, #2 */
            uint var_mov_f000 = 2; ctx.N = (int)var_mov_f000 < 0; ctx.Z = var_mov_f000 == 0; ctx.R1 = var_mov_f000;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34040460u, true);
            ctx.R14 = 34103109;
            Recomp.PushActiveCall(34103108);
            Funcs.FUN_02076A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103108)) return;
        loc_2085F44:
            /* cmp r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103104, 2, true);
            { uint s = ctx.R0, o = 0, r = s - o; ctx.N = (int)r < 0; ctx.C = s >= o; ctx.V = (int)((s ^ o) & (s ^ r)) < 0; }
            // After cmp r0, #0, N == V means the result is signed non-negative, which goes to
            // loc_2085F68. A negative result takes the path below.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103144, true);
                goto loc_2085F68;
            }
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103104, 5, true);
            ctx.R0 = 0;
            // Calls FUN_02076A8C again for the same slot, with r1 = 3.
            ctx.R0 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            /* mov r1, #3 */
            uint var_mov_f028 = 3; ctx.N = (int)var_mov_f028 < 0; ctx.Z = var_mov_f028 == 0; ctx.R1 = var_mov_f028;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34040460u, true);
            ctx.R14 = 34103123;
            Recomp.PushActiveCall(34103122);
            Funcs.FUN_02076A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103122)) return;
        loc_2085F52:
            /* adds r1, r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103104, 2, true);
            { uint s = ctx.R0, o = 0, r = (uint)(s + o); ctx.N = (int)r < 0; ctx.C = r < s; ctx.V = (int)((s ^ r) & (o ^ r)) < 0; ctx.R1 = r; }
            // The adds copies the result to r1. A non-negative value skips the negation.
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103128, true);
                goto loc_2085F58;
            }
            /* rsbs r1, r1, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103104, 1, true);
            // rsbs computes 0 - r1, turning a negative result into its magnitude; for -5 it gives
            // 5.
            uint var_rsbs_f058 = ctx.R1; uint var_rsbs_f05c = 0; uint var_rsbs_f060 = var_rsbs_f05c - var_rsbs_f058; ctx.C = var_rsbs_f05c >= var_rsbs_f058; ctx.V = (int)((var_rsbs_f05c ^ var_rsbs_f058) & (var_rsbs_f05c ^ var_rsbs_f060)) < 0; ctx.R1 = var_rsbs_f060;
        loc_2085F58:
            /* mov r0, #0xb */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103104, 3, true);
            // FUN_02025AE4 receives r0 = 11 and the magnitude in r1.
            uint var_mov_f068 = 11; ctx.N = (int)var_mov_f068 < 0; ctx.Z = var_mov_f068 == 0; ctx.R0 = var_mov_f068;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708772u, true);
            ctx.R14 = 34103135;
            Recomp.PushActiveCall(34103134);
            Funcs.FUN_02025AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103134)) return;
        loc_2085F5E:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103104, 1, true) + CPUTiming.FetchCycles(34103136, 1, true);
            ctx.R0 = 0;
            /* mov r1, #0xe4 */
            uint var_mov_f080 = 228; ctx.N = (int)var_mov_f080 < 0; ctx.Z = var_mov_f080 == 0; ctx.R1 = var_mov_f080;
        loc_2085F62:
            /* bl 0x205cea8 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 2, true);
            // loc_2085F62 is also reached from loc_2085FD4 with r1 = 21.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34103138);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34103138);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 34103143;
            Recomp.PushActiveCall(34103142);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103142)) return;
        loc_2085F66:
            /* b 0x2085fe0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 1, true);
            // Continues the loop at the increment rather than exiting.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103264, true);
            goto loc_2085FE0;
        loc_2085F68:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 5, true);
            ctx.R0 = 0;
            // Calls FUN_02076A8C for the slot with r1 = 3. The result is kept in r4 because r4
            // survives the calls that follow.
            ctx.R0 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            /* mov r1, #3 */
            uint var_mov_f0b4 = 3; ctx.N = (int)var_mov_f0b4 < 0; ctx.Z = var_mov_f0b4 == 0; ctx.R1 = var_mov_f0b4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34040460u, true);
            ctx.R14 = 34103155;
            Recomp.PushActiveCall(34103154);
            Funcs.FUN_02076A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103154)) return;
        loc_2085F72:
            /* movs r4, r0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 2, true);
            { uint s = ctx.R0, o = 0, r = s - o; ctx.N = (int)r < 0; ctx.R4 = r; }
            // This branch and the two conditional forms after it put |r4| in r1. The pl form
            // copies r4 and the mi form negates it, so r4 = -7 gives r1 = 7.
            if (ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103162, true);
                goto loc_2085F7A;
            }
            /* addpl r1, r4, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 2, true);
            uint var_addpl_f0d0 = ctx.R4; uint var_addpl_f0d4 = 0; uint var_addpl_f0d8 = var_addpl_f0d0 + var_addpl_f0d4; ctx.C = var_addpl_f0d8 < var_addpl_f0d0; ctx.V = (int)((var_addpl_f0d0 ^ var_addpl_f0d8) & (var_addpl_f0d4 ^ var_addpl_f0d8)) < 0; ctx.R1 = var_addpl_f0d8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103164, true);
            goto loc_2085F7C;
        loc_2085F7A:
            /* rsbmi r1, r4, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 1, true);
            uint var_rsbmi_f0dc = ctx.R4; uint var_rsbmi_f0e0 = 0; uint var_rsbmi_f0e4 = var_rsbmi_f0e0 - var_rsbmi_f0dc; ctx.C = var_rsbmi_f0e0 >= var_rsbmi_f0dc; ctx.V = (int)((var_rsbmi_f0e0 ^ var_rsbmi_f0dc) & (var_rsbmi_f0e0 ^ var_rsbmi_f0e4)) < 0; ctx.R1 = var_rsbmi_f0e4;
        loc_2085F7C:
            /* mov r0, #0xb */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103136, 2, true) + CPUTiming.FetchCycles(34103168, 1, true);
            // FUN_02025AE4 receives r0 = 11 and r1 = |r4|.
            uint var_mov_f0e8 = 11; ctx.N = (int)var_mov_f0e8 < 0; ctx.Z = var_mov_f0e8 == 0; ctx.R0 = var_mov_f0e8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708772u, true);
            ctx.R14 = 34103171;
            Recomp.PushActiveCall(34103170);
            Funcs.FUN_02025AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103170)) return;
        loc_2085F82:
            /* cmp r4, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103168, 2, true);
            { uint s = ctx.R4, o = 0, r = (uint)(s - o); ctx.N = (int)r < 0; ctx.V = (int)((s ^ o) & (s ^ r)) < 0; }
            // r4 itself is replaced by its magnitude here, for example -7 becomes 7. Every later
            // use of r4 in this handler therefore sees the same value that was passed in r1 above.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103176, true);
                goto loc_2085F88;
            }
            /* rsbmi r4, r4, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103168, 1, true);
            ctx.R4 = 0 - ctx.R4;
        loc_2085F88:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103168, 4, true);
            ctx.R0 = 0;
            /* adds r1, r4, #0 */
            uint var_addpl_f11c = ctx.R4; uint var_addpl_f120 = 0; uint var_addpl_f124 = var_addpl_f11c + var_addpl_f120; ctx.N = (int)var_addpl_f124 < 0; ctx.Z = var_addpl_f124 == 0; ctx.C = var_addpl_f124 < var_addpl_f11c; ctx.V = (int)((var_addpl_f11c ^ var_addpl_f124) & (var_addpl_f120 ^ var_addpl_f124)) < 0; ctx.R1 = var_addpl_f124;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 34103185;
            Recomp.PushActiveCall(34103184);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103184)) return;
        loc_2085F90:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103168, 4, true);
            ctx.R0 = 0;
            /* mov r1, #0xe5 */
            uint var_mov_f12c = 229; ctx.N = (int)var_mov_f12c < 0; ctx.Z = var_mov_f12c == 0; ctx.R1 = var_mov_f12c;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 34103193;
            Recomp.PushActiveCall(34103192);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103192)) return;
        loc_2085F98:
            /* cmp r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103168, 2, true);
            { uint s = ctx.R0, o = 0, r = s - o; ctx.Z = r == 0; ctx.C = s >= o; ctx.V = (int)((s ^ o) & (s ^ r)) < 0; }
            // A non-zero return goes to loc_2085FDA, which reports code 22 and leaves the
            // function. Zero goes on to update the record.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103258, true);
                goto loc_2085FDA;
            }
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103168, 2, true) + CPUTiming.FetchCycles(34103200, 12, true);
            ctx.R0 = 0;
            // Recomputes the record address from the slot byte, as r7 + slot * 598, because r1 and
            // r0 were overwritten by the calls.
            ctx.R1 = (uint)(int)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34103284);
            /* ldr r0, [0x2085ff4] */
            ctx.R0 = 598u;
            /* lsl r2, r4, #0x10 */
            ctx.R2 = ctx.R4 << 16;
            /* mul r0, r1, r0 */
            { uint a = ctx.R1, b = ctx.R0, res = a * b; ctx.R0 = res; }
            /* add r1, r7, r0 */
            ctx.R1 = ctx.R7 + ctx.R0;
            /* ldrh r0, [r1, #0x12] */
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 18);
            /* lsr r2, r2, #0x10 */
            ctx.R2 = ctx.R2 >> 16;
            /* sub r0, r0, r2 */
            { uint s = ctx.R0, o = ctx.R2, r = s - o; ctx.C = s >= o; ctx.V = (int)((s ^ o) & (s ^ r)) < 0; ctx.R0 = r; }
            /* strh r0, [r1, #0x12] */
            NTRModern.ARM9.Memory.Write16(ctx.R1 + 18, (ushort)ctx.R0);
            /* add r0, sp, #0 */
            ctx.R0 = ctx.R13;
            /* mov r1, #0xe0 */
            uint var_mov_f150 = 224; ctx.N = (int)var_mov_f150 < 0; ctx.Z = var_mov_f150 == 0; ctx.R1 = var_mov_f150;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 34103225;
            Recomp.PushActiveCall(34103224);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103224)) return;
        loc_2085FB8:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103200, 4, true);
            uint var_ldr_f168 = 0; ctx.N = (int)var_ldr_f168 < 0; ctx.Z = var_ldr_f168 == 0; ctx.R0 = var_ldr_f168;
            /* add r1, sp, #0 */
            ctx.R1 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34051992u, true);
            ctx.R14 = 34103233;
            Recomp.PushActiveCall(34103232);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103232)) return;
        loc_2085FC0:
            /* add r0, sp, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103232, 4, true);
            ctx.R0 = ctx.R13;
            /* mov r1, #0 */
            uint var_mov_f178 = 0; ctx.N = (int)var_mov_f178 < 0; ctx.Z = var_mov_f178 == 0; ctx.R1 = var_mov_f178;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34291904u, true);
            ctx.R14 = 34103241;
            Recomp.PushActiveCall(34103240);
            Funcs.FUN_020B40C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103240)) return;
        loc_2085FC8:
            /* bl 0x20b46f8 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103232, 2, true);
            // FUN_020B46F8 is called without loading r0 or r1 here. It receives whatever registers
            // FUN_020B40C0 left behind.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34293496u, true);
            ctx.R14 = 34103245;
            Recomp.PushActiveCall(34103244);
            Funcs.FUN_020B46F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103244)) return;
        loc_2085FCC:
            /* mov r0, #0xb */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103232, 4, true);
            ctx.R0 = 11;
            // FUN_02025A68 is called again, now with r0 = 11 and r1 = |r4|.
            uint var_add_f1a0 = ctx.R4; uint var_add_f1a4 = 0; uint var_add_f1a8 = var_add_f1a0 + var_add_f1a4; ctx.N = (int)var_add_f1a8 < 0; ctx.Z = var_add_f1a8 == 0; ctx.C = var_add_f1a8 < var_add_f1a0; ctx.V = (int)((var_add_f1a0 ^ var_add_f1a8) & (var_add_f1a4 ^ var_add_f1a8)) < 0; ctx.R1 = var_add_f1a8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, true);
            ctx.R14 = 34103253;
            Recomp.PushActiveCall(34103252);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34103252)) return;
        loc_2085FD4:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103232, 3, true);
            ctx.R0 = 0;
            /* mov r1, #0x15 */
            uint var_mov_f1ac = 21; ctx.N = (int)var_mov_f1ac < 0; ctx.Z = var_mov_f1ac == 0; ctx.R1 = var_mov_f1ac;
            // Reports code 21 through the shared call at loc_2085F62, after which the loop moves
            // on to the next slot.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103138, true);
            goto loc_2085F62;
        loc_2085FDA:
            /* mov r0, #0 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103232, 3, true);
            ctx.R0 = 0;
            /* mov r1, #0x16 */
            uint var_mov_f1b8 = 22; ctx.N = (int)var_mov_f1b8 < 0; ctx.Z = var_mov_f1b8 == 0; ctx.R1 = var_mov_f1b8;
            // Code 22 path. It rejoins loc_2085F1A and therefore exits the function.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103066, true);
            goto loc_2085F1A;
        loc_2085FE0:
            /* add r6, r6, #1 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103264, 1, true);
            // The slot is finished, or was skipped, so r6 advances.
            ctx.R6 = ctx.R6 + 1;
        loc_2085FE2:
            /* cmp r6, #3 */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103264, 2, true);
            { uint s = ctx.R6, o = 3, r = s - o; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= o; ctx.V = (int)((s ^ o) & (s ^ r)) < 0; }
            /* blt 0x2085ed6 */
            if (ctx.N == ctx.V)
            {
                // N == V after cmp r6, #3 means r6 >= 3 signed, which leaves for the epilogue.
                // Otherwise control returns to loc_2085ED6, so each of slots 0, 1 and 2 is visited
                // at most once.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103272, true);
                goto loc_2085FE8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34103264, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34102998, true);
            goto loc_2085ED6;
        loc_2085FE8:
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34103264, 2, true);
                // Releases the 224-byte buffer so sp points back at the six saved words.
                ctx.R13 = ctx.R13 + 224;
                uint var_ptr_f1cc = ctx.R13;
                uint var_load_f1d0 = var_ptr_f1cc;
                // Restores r3-r7 from the words pushed at entry. The saved lr is read separately
                // because it decides where control goes.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(var_load_f1d0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(var_load_f1d0 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(var_load_f1d0 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(var_load_f1d0 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(var_load_f1d0 + 16);
                uint var_loaded_r14 = NTRModern.ARM9.Memory.Read32(var_load_f1d0 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(var_load_f1d0, 6, false);
                // The 24 added to sp discards the six popped words, returning sp to its value at
                // entry.
                ctx.R13 = var_ptr_f1cc + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(var_loaded_r14, (var_loaded_r14 & 1u) != 0u);
                // A popped lr equal to the entry return address is the normal return. Any other
                // value is treated as a jump: this function's own block addresses resume at that
                // block.
                if ((var_loaded_r14 & ~1u) != return_address)
                {
                    switch (var_loaded_r14 & ~1u)
                    {
                        case 34102998: goto loc_2085ED6;
                        case 34103062: goto loc_2085F16;
                        case 34103066: goto loc_2085F1A;
                        case 34103072: goto loc_2085F20;
                        case 34103078: goto loc_2085F26;
                        case 34103084: goto loc_2085F2C;
                        case 34103092: goto loc_2085F34;
                        case 34103098: goto loc_2085F3A;
                        case 34103128: goto loc_2085F58;
                        case 34103138: goto loc_2085F62;
                        case 34103144: goto loc_2085F68;
                        case 34103162: goto loc_2085F7A;
                        case 34103164: goto loc_2085F7C;
                        case 34103176: goto loc_2085F88;
                        case 34103258: goto loc_2085FDA;
                        case 34103264: goto loc_2085FE0;
                        case 34103266: goto loc_2085FE2;
                        case 34103272: goto loc_2085FE8;
                    }
                    // Other addresses from 34102990 to 34103291 fall inside this function but on
                    // no known block, so they throw JumpError.
                    if ((var_loaded_r14 & ~1u) - 34102990u < 302u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02085ECC", 34103274u, var_loaded_r14);
                    // The current R14 is saved before IndirectJump so that TailJump receives it
                    // together with return_address.
                    uint var_saved_r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_loaded_r14);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, var_saved_r14, return_address);
                }
                // Sets the T flag, CPSR bit 5, from bit 0 of the return address, writing with mask
                // 255.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (var_loaded_r14 & 1u) << 5, 255);
            }
        }
    }
}
