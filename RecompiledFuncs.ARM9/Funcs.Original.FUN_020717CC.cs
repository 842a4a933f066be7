/*
 * Runs a routine over the ARM9 register state held in ctx: R1 is a pointer that is kept in R4, and
 * R2 is a code. Code 99 calls FUN_020BEF78 with (R4, 0) and returns. For any other code, R2 is
 * searched for in a 28-entry halfword table at a fixed address, and a match leads to that same
 * single call. With no match, codes 0x60 and 0x1F9 set bit 0x400 in the word at R4+0x100 and then
 * call FUN_02032AA8, FUN_020BEF78, FUN_02032B14 and FUN_020C0A34 in that order, while other codes
 * just return. Each of the four return blocks pops the R4 and return address pushed at entry,
 * every step charges Scheduler.Cycles, and each call site is a key that Recomp can use to re-enter
 * the method after unwinding.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R1, R2, R13 and R14 from ctx and writes registers, flags, CPSR and emulated memory
        /// through it; R13 must leave room for two words below it, because entry stores to SP-8 and
        /// SP-4.
        /// </summary>
        public static void FUN_020717CC(RecompContext ctx)
        {
            // Entry link value with bit 0 cleared. A popped return address equal to it, ignoring
            // bit 0, is the normal return; any other popped value is treated as an indirect jump.
            uint RET = ctx.R14 & ~1u;
            Recomp.NoteEntry(34019276u);

            // With a resume pending, the first key Recomp accepts sends execution to its label.
            // The keys are the resume address of each call, which selects the label just after
            // that call, or a block start such as L1 or L2, which selects that block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34019292u)) goto L0;
                if (Recomp.TakePendingResume(34019294u)) goto L1;
                if (Recomp.TakePendingResume(34019300u)) goto L2;
                if (Recomp.TakePendingResume(34019312u)) goto L3;
                if (Recomp.TakePendingResume(34019314u)) goto L4;
                if (Recomp.TakePendingResume(34019320u)) goto L5;
                if (Recomp.TakePendingResume(34019332u)) goto L6;
                if (Recomp.TakePendingResume(34019334u)) goto L7;
                if (Recomp.TakePendingResume(34019360u)) goto L8;
                if (Recomp.TakePendingResume(34019368u)) goto L9;
                if (Recomp.TakePendingResume(34019380u)) goto L10;
                if (Recomp.TakePendingResume(34019388u)) goto L11;
                if (Recomp.TakePendingResume(34019390u)) goto L12;
                if (Recomp.TakePendingResume(34019420u)) goto L13;
                if (Recomp.TakePendingResume(34019428u)) goto L14;
                if (Recomp.TakePendingResume(34019440u)) goto L15;
                if (Recomp.TakePendingResume(34019448u)) goto L16;
            }

            // --- DECODED INSTRUCTIONS ---
            Scheduler.Cycles += CPUTiming.FetchCycles(34019264u, 4, true);
            // Pending scheduler events are serviced once Cycles reaches NextEvent, before this
            // block changes any register or memory.
            Recomp.NoteBlock(ctx, 34019276u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34019276u);
            }
            // R4 is stored at SP-8 and the return address at SP-4, the layout that every pop block
            // reads back from SP and SP+4. SP is lowered only after both stores.
            uint oldSp = ctx.R13;
            uint pushAddr = oldSp - 8u;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 = oldSp - 8u;

            // R4 holds the R1 argument for the rest of the routine, and each call below receives
            // it again in R0.
            ctx.R4 = ctx.R1;

            // Code 99 skips the table search and goes straight to a single FUN_020BEF78 call
            // followed by the return.
            ctx.Z = ((ctx.R2 - 99u) == 0u);

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019294u, true);
                goto L1;
            }

            // R0 = R4 plus zero, which leaves C and V clear, and R1 = 0 with Z set; these are the
            // two arguments for FUN_020BEF78.
            Scheduler.Cycles += CPUTiming.FetchCycles(34019264u, 4, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }
            { uint finalVal = 0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R1 = finalVal; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632u, true);
            // 34019293 is the resume address 34019292 with bit 0 set. 34019292 is the key given to
            // PushActiveCall and TryResumeAt, and it is the key that selects L0 on resume.
            ctx.R14 = 34019293u;
            Recomp.PushActiveCall(34019292u);
            Funcs.FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding, TryResumeAt decides whether execution continues at
            // L0. When it refuses, the method returns at once without running the pop block below.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019292u)) return;
            }
            L0:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34019264u, 1, true);
            // The saved R4 is read from SP and the return address from SP+4 before SP is raised by
            // 8, mirroring the push at entry.
            uint popSp0 = ctx.R13;
            uint popAddr0 = popSp0;
            ctx.R4 = Memory.Read32(popAddr0);
            var __t_020717cc = Memory.Read32(popAddr0 + 4); // temporary so that R13 executes first
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr0, 2, false);
            ctx.R13 = popSp0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t_020717cc, (__t_020717cc & 1u) != 0u);
            // Normal return. CPSR bit 5 (mask 0x20) is cleared and then set from bit 0 of the
            // return address.
            if ((__t_020717cc & ~1u) == (RET & ~1u)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t_020717cc & 1u) << 5), 0xFF); return; }
            // A popped address that equals one of the listed block starts continues at that label
            // inside this method; all four pop blocks have the same cases.
            switch (__t_020717cc & ~1u)
            {
                // Many block starts are indirectly jumped to, so we need to handle that here.
                case 34019294: goto L1;
                case 34019300: goto L2;
                case 34019312: goto L3;
                case 34019314: goto L4;
                case 34019320: goto L5;
                case 34019334: goto L7;
                case 34019390: goto L12;
                case 34019448: goto L16;
                default:
                    // Every listed block start lies within 0x020717CE..0x02071883, so any other
                    // target in that range matches no label and raises JumpError, tagged with this
                    // pop's resume address.
                    if ((__t_020717cc & ~1u) >= 0x020717CEu && (__t_020717cc & ~1u) <= 0x02071883u)
                        throw Recomp.JumpError("FUN_020717CC", 34019292u, __t_020717cc);
                    // Any target outside that range leaves through IndirectJump. TailJump then
                    // receives the link value as it stood before that jump, together with RET.
                    uint savedLr0 = ctx.R14;
                    Recomp.IndirectJump(ctx, __t_020717cc);
                    Recomp.TailJump(ctx, savedLr0, RET);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t_020717cc & 1u) << 5), 0xFF);
                    return;
            }
            L1:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019264u, 1, true) + CPUTiming.FetchCycles(34019296u, 2, true);
            // L1 begins the table search, with R3 as the index starting at 0 and R1 as the fixed
            // table base. Control enters at the bound check in L4, so the index is tested before
            // the first load.
            ctx.R3 = 0u;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019452u);
            ctx.R1 = 34494552u;

            Scheduler.Cycles += CPUTiming.JumpCycles(34019314u, true);
            goto L4;
            L2:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 4, true);
            Recomp.NoteBlock(ctx, 34019300u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34019300u); }
            // Entry R3 is read from R1 + 2*R3; for example, index 27 reads the halfword 54 bytes
            // past the base.
            ctx.R0 = ctx.R3 * 0x2u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0);

            { uint diff = ctx.R2 - ctx.R0; ctx.Z = (diff == 0u); }

            // A matching entry sets R0 = 1 and leaves the loop through L5, while a mismatch
            // advances the index in L3.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019312u, true);
                goto L3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 2, true);
            ctx.R0 = 0x1u;

            Scheduler.Cycles += CPUTiming.JumpCycles(34019320u, true);
            goto L5;
            L3:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 1, true);
            // The incremented index falls straight into the bound check at L4.
            ctx.R3 = ctx.R3 + 0x1u;
            L4:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 2, true);
            { uint lhs = ctx.R3, rhs = 0x1cu, diff = lhs - rhs; ctx.N = (int)(diff) < 0; ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 31 != 0; }

            // N != V after subtracting 0x1C is a signed less-than, so the loop runs while R3 < 28,
            // covering indices 0 to 27. Once index 27 fails, R3 becomes 28 and R0 = 0 marks no
            // match.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019300u, true);
                goto L2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 1, true);
            ctx.R0 = 0x0u;
            L5:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 2, true);
            // R0 carries the search result. A match (1) takes the same single FUN_020BEF78 call as
            // code 99, and no match (0) moves on to the code checks at L7.
            uint found = ctx.R0;
            ctx.Z = ((found - 0u) == 0x00000000u);

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019334u, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34019296u, 2, true) + CPUTiming.FetchCycles(34019328u, 2, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }
            { uint finalVal = 0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R1 = finalVal; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632u, true);
            // 34019333 carries resume key 34019332, which selects the pop block at L6.
            ctx.R14 = 34019333u;
            Recomp.PushActiveCall(34019332u);
            Funcs.FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019332u)) return;
            }
            L6:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34019328u, 1, true);
            uint popSp1 = ctx.R13;
            uint popAddr1 = popSp1;
            ctx.R4 = Memory.Read32(popAddr1);
            var __t0_020717cc = Memory.Read32(popAddr1 + 4); // temporary so that R13 executes first
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr1, 2, false);
            ctx.R13 = popSp1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t0_020717cc, (__t0_020717cc & 1u) != 0u);
            if ((__t0_020717cc & ~1u) == (RET & ~1u)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t0_020717cc & 1u) << 5), 0xFF); return; }
            switch (__t0_020717cc & ~1u)
            {
                // Many block starts are indirectly jumped to, so we need to handle that here.
                case 34019294: goto L1;
                case 34019300: goto L2;
                case 34019312: goto L3;
                case 34019314: goto L4;
                case 34019320: goto L5;
                case 34019334: goto L7;
                case 34019390: goto L12;
                case 34019448: goto L16;
                default:
                    if ((__t0_020717cc & ~1u) >= 0x020717CEu && (__t0_020717cc & ~1u) <= 0x02071883u)
                        throw Recomp.JumpError("FUN_020717CC", 34019332u, __t0_020717cc);
                    uint savedLr1 = ctx.R14;
                    Recomp.IndirectJump(ctx, __t0_020717cc);
                    Recomp.TailJump(ctx, savedLr1, RET);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t0_020717cc & 1u) << 5), 0xFF);
                    return;
            }
            // R2 still holds the entry code here, because the search never writes it.
            L7:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019328u, 2, true);

            { uint diff = ctx.R2 - 0x60u; ctx.Z = (diff == 0u); }

            // Any code other than 0x60 (96) goes on to the 0x1F9 test at L12.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019390u, true);
                goto L12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34019328u, 11, true);
            ctx.R1 = 0x1u;
            // R1 = 1 << 8 = 0x100 is the field offset. The word at R4+0x100 is read, OR-ed with
            // 0x100 << 2 = 0x400 and written back, so a stored 0x0003 becomes 0x0403 and every
            // other bit is kept.
            ctx.R1 = ctx.R1 << 8;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R1);

            ctx.R0 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 | ctx.R2;

            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);

            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }

            // The arguments for FUN_02032AA8 are R0 = R4, R1 = 1 and R2 = 0; the block that sets
            // R2 also sets Z.
            ctx.R1 = 0x1u;

            { uint finalVal = 0x0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R2 = finalVal; }

            Scheduler.Cycles += CPUTiming.JumpCycles(33761960u, true);
            // 34019361 carries resume key 34019360, which selects L8, the FUN_020BEF78 call that
            // follows.
            ctx.R14 = 34019361u;
            Recomp.PushActiveCall(34019360u);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019360u)) return;
            }
            L8:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019360u, 4, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }
            { uint finalVal = 0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R1 = finalVal; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632u, true);
            ctx.R14 = 34019369u;
            Recomp.PushActiveCall(34019368u);
            Funcs.FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019368u)) return;
            }
            L9:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019360u, 6, true);
            // FUN_02032B14 receives R4 + 68 rather than R4, with R1 = 1 and R2 = 0.
            ctx.R0 = ctx.R4;
            { uint lhs = ctx.R0, rhs = 68u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }

            ctx.R1 = 0x1u;

            { uint finalVal = 0x0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R2 = finalVal; }

            Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
            ctx.R14 = 34019381u;
            Recomp.PushActiveCall(34019380u);
            Funcs.FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019380u)) return;
            }
            L10:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019360u, 4, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }
            { uint finalVal = 0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R1 = finalVal; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34343476u, true);
            ctx.R14 = 34019389u;
            Recomp.PushActiveCall(34019388u);
            // FUN_020C0A34 gets R0 = R4 and R1 = 0, and its return leads to the pop block at L11.
            Funcs.FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019388u)) return;
            }
            L11:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34019360u, 1, true);
            uint popSp2 = ctx.R13;
            uint popAddr2 = popSp2;
            ctx.R4 = Memory.Read32(popAddr2);
            var __t1_020717cc = Memory.Read32(popAddr2 + 4); // temporary so that R13 executes first
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr2, 2, false);
            ctx.R13 = popSp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__t1_020717cc, (__t1_020717cc & 1u) != 0u);
            if ((__t1_020717cc & ~1u) == (RET & ~1u)) { ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t1_020717cc & 1u) << 5), 0xFF); return; }
            switch (__t1_020717cc & ~1u)
            {
                // Many block starts are indirectly jumped to, so we need to handle that here.
                case 34019294: goto L1;
                case 34019300: goto L2;
                case 34019312: goto L3;
                case 34019314: goto L4;
                case 34019320: goto L5;
                case 34019334: goto L7;
                case 34019390: goto L12;
                case 34019448: goto L16;
                default:
                    if ((__t1_020717cc & ~1u) >= 0x020717CEu && (__t1_020717cc & ~1u) <= 0x02071883u)
                        throw Recomp.JumpError("FUN_020717CC", 34019388u, __t1_020717cc);
                    uint savedLr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, __t1_020717cc);
                    Recomp.TailJump(ctx, savedLr2, RET);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t1_020717cc & 1u) << 5), 0xFF);
                    return;
            }
            L12:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019360u, 1, true) + CPUTiming.FetchCycles(34019392u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34019456u);

            // R2 is compared with 0x1F9 (505) by a full subtraction that sets N, Z, C and V. Only
            // Z is tested, and any other code returns through L16 without touching memory.
            ctx.R0 = 0x1f9u;

            { uint lhs = ctx.R2, rhs = ctx.R0, diff = lhs - rhs; ctx.N = (int)(diff) < 0; ctx.Z = (diff == 0u); ctx.C = (lhs >= rhs); ctx.V = ((lhs ^ rhs) & (lhs ^ diff)) >> 31 != 0; }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34019448u, true);
                goto L16;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34019392u, 12, true);
            // 0x1F9 - 0xF9 = 0x100, so R0 is reused to form the same field offset that the 0x60
            // path uses.
            ctx.R0 = ctx.R0 - 0xf9u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);

            ctx.R0 = 0x1u;
            // 1 << 10 = 0x400 is OR-ed into the loaded word, and then 0x400 >> 2 = 0x100 restores
            // the offset for the store, so this path sets the same bit in the same word as the
            // 0x60 path.
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R0 >> 2;

            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);

            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }

            ctx.R1 = 0x1u;

            { uint finalVal = 0x0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R2 = finalVal; }

            // The call order from here matches the 0x60 path: FUN_02032AA8, then FUN_020BEF78,
            // then FUN_02032B14 on R4+68, then FUN_020C0A34. Each call has its own resume key.
            Scheduler.Cycles += CPUTiming.JumpCycles(33761960u, true);
            ctx.R14 = 34019421u;
            Recomp.PushActiveCall(34019420u);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019420u)) return;
            }
            L13:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019392u, 2, true) + CPUTiming.FetchCycles(34019424u, 2, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }
            { uint finalVal = 0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R1 = finalVal; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632u, true);
            ctx.R14 = 34019429u;
            Recomp.PushActiveCall(34019428u);
            Funcs.FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019428u)) return;
            }
            L14:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019424u, 6, true);
            ctx.R0 = ctx.R4;
            { uint lhs = ctx.R0, rhs = 68u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }

            ctx.R1 = 0x1u;

            { uint finalVal = 0x0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R2 = finalVal; }

            Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
            ctx.R14 = 34019441u;
            Recomp.PushActiveCall(34019440u);
            Funcs.FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34019440u)) return;
            }
            L15:

            Scheduler.Cycles += CPUTiming.FetchCycles(34019424u, 4, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0; ctx.R0 = res; }
            { uint finalVal = 0u; ctx.N = (int)(finalVal) < 0; ctx.Z = (finalVal == 0u); ctx.R1 = finalVal; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34343476u, true);
            ctx.R14 = 34019449u;
            Recomp.PushActiveCall(34019448u);
            Funcs.FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                // If unwinding out of the last call is refused, the pop is skipped; a resumed run
                // continues at L16.
                if (!Recomp.TryResumeAt(34019448u)) return;
            }
            L16:

            uint __t2_020717cc;
            // The do/while(false) lets both the break on a normal return and the break after
            // TailJump reach the single CPSR write after the loop, while block-start targets jump
            // back into the method with goto.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34019424u, 1, true);
                uint popSp3 = ctx.R13;
                uint popAddr3 = popSp3;
                ctx.R4 = Memory.Read32(popAddr3);
                __t2_020717cc = Memory.Read32(popAddr3 + 4); // temporary so that R13 executes first
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr3, 2, false);
                ctx.R13 = popSp3 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t2_020717cc, (__t2_020717cc & 1u) != 0u);
                if ((__t2_020717cc & ~1u) == (RET & ~1u)) break;
                switch (__t2_020717cc & ~1u)
                {
                    // Many block starts are indirectly jumped to, so we need to handle that here.
                    case 34019294: goto L1;
                    case 34019300: goto L2;
                    case 34019312: goto L3;
                    case 34019314: goto L4;
                    case 34019320: goto L5;
                    case 34019334: goto L7;
                    case 34019390: goto L12;
                    case 34019448: goto L16;
                    default:
                        if ((__t2_020717cc & ~1u) >= 0x020717CEu && (__t2_020717cc & ~1u) <= 0x02071883u)
                            throw Recomp.JumpError("FUN_020717CC", 34019448u, __t2_020717cc);
                        uint savedLr3 = ctx.R14;
                        Recomp.IndirectJump(ctx, __t2_020717cc);
                        Recomp.TailJump(ctx, savedLr3, RET);
                        break;
                }
            }
            while (false);
            // Bit 0 of the popped address becomes CPSR bit 5, the ARM Thumb state flag, on both
            // exits that break out of the loop.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__t2_020717cc & 1u) << 5), 0xFF); return;
         }
    } // class Original
} // class Funcs
