/*
 * Runs a Thumb routine against the shared register context ctx and emulated memory, and charges
 * its cost to the scheduler's Cycles counter. It saves R3–R7 and LR, opens a 32-byte frame, reads
 * a halfword and a byte from the structure R0 points at, and calls several routines in a fixed
 * sequence. The byte at offset 6 is shifted by a value returned from FUN_02034920, clamped to
 * 0..100 and written back. FUN_0203E4AC results for the old and new byte then pick the constant
 * handed to the final FUN_0203C0D8 call. Each call site has a label so a pending resume can
 * re-enter mid-routine, and the epilogue checks the popped return address before restoring the
 * Thumb bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Every argument and result passes through ctx registers. R0 on entry must address the
            /// structure read at offsets 0 and 6, and it stays in R7 for the whole body.
            /// </summary>
            public static void FUN_020513C4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020513C4);
                // This is the entry return address with its Thumb bit cleared. The epilogue
                // compares the popped LR against it to tell a plain return from a redirected one.
                uint R14 = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume probe checks one call-return
                // address and jumps to the matching label. That skips the prologue, so the frame
                // built on the first pass is not pushed again.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020513D8))
                        goto L_020513D8;
                    if (Recomp.TakePendingResume(0x020513DE))
                        goto L_020513DE;
                    if (Recomp.TakePendingResume(0x020513E6))
                        goto L_020513E6;
                    if (Recomp.TakePendingResume(0x020513EC))
                        goto L_020513EC;
                    if (Recomp.TakePendingResume(0x020513FA))
                        goto L_020513FA;
                    if (Recomp.TakePendingResume(0x02051402))
                        goto L_02051402;
                    if (Recomp.TakePendingResume(0x0205140A))
                        goto L_0205140A;
                    if (Recomp.TakePendingResume(0x02051416))
                        goto L_02051416;
                    if (Recomp.TakePendingResume(0x0205141C))
                        goto L_0205141C;
                    if (Recomp.TakePendingResume(0x02051422))
                        goto L_02051422;
                    if (Recomp.TakePendingResume(0x02051438))
                        goto L_02051438;
                    if (Recomp.TakePendingResume(0x02051444))
                        goto L_02051444;
                    if (Recomp.TakePendingResume(0x02051448))
                        goto L_02051448;
                    if (Recomp.TakePendingResume(0x0205144E))
                        goto L_0205144E;
                    if (Recomp.TakePendingResume(0x02051456))
                        goto L_02051456;
                    if (Recomp.TakePendingResume(0x0205145A))
                        goto L_0205145A;
                    if (Recomp.TakePendingResume(0x02051472))
                        goto L_02051472;
                    if (Recomp.TakePendingResume(0x02051474))
                        goto L_02051474;
                    if (Recomp.TakePendingResume(0x02051478))
                        goto L_02051478;
                }
                // The ten-instruction entry block is charged here. Pending scheduler events are
                // handled only at this entry point, not between the later blocks.
                Cycles += CPUTiming.FetchCycles(0x020513C0, 10, true);
                Recomp.NoteBlock(ctx, 0x020513C4);
                if (Cycles >= NextEvent)
                    Recomp.HandleEvents(ctx, 0x020513C4);
                uint R13 = ctx.R13;
                // R3–R7 and LR are pushed in ascending register order from R13-24, which is the
                // same order the pop at the end reads them back. The burst discount for six
                // sequential stores is then subtracted.
                uint addr = R13 - 24u;
                Memory.Write32(addr, ctx.R3); addr += 4u;
                Memory.Write32(addr, ctx.R4); addr += 4u;
                Memory.Write32(addr, ctx.R5); addr += 4u;
                Memory.Write32(addr, ctx.R6); addr += 4u;
                Memory.Write32(addr, ctx.R7); addr += 4u;
                Memory.Write32(addr, ctx.R14); addr += 4u;
                Cycles -= CPUTiming.SequentialSaving(addr - 24u, 6, true);
                ctx.R13 = R13 - 24u;
                // A 32-byte local frame sits below the saved registers. sp+0 holds a stack word
                // for one call, sp+4 the adjusted value, sp+8 and sp+12 a two-word table, sp+16
                // the address passed to the first two calls, and sp+28 a word set to zero.
                ctx.R13 -= 32u;
                // R5 starts at zero and serves as the zero source for the stores at sp+28 and sp+0
                // and as the lower clamp bound.
                ctx.R5 = 0x0u;
                ctx.R7 = ctx.R0;
                Memory.Write32(ctx.R13 + 28u, ctx.R5);
                ctx.R4 = ctx.R13 + 16u;
                // R1 gets the halfword at the structure's start, while R0 gets the frame address
                // sp+16 for FUN_0203C8C0.
                ctx.R1 = Loads.Halfword(ctx.R7);
                uint tmp;
                ctx.R0 = tmp = ctx.R4 + 0x0u;
                // Adding zero leaves R0 equal to tmp, so C and V always come out clear and only N
                // and Z follow the value.
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < tmp;
                ctx.V = (int)((tmp ^ ctx.R0) & (0x0u ^ ctx.R0)) < 0;
                Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                // LR is set to the address after the call with bit 0 set for Thumb. PushActiveCall
                // and PopActiveCall bracket the call. If the stack is unwinding afterwards, this
                // routine returns at once unless TryResumeAt accepts this return point.
                ctx.R14 = 0x020513D9;
                Recomp.PushActiveCall(0x020513D8);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020513D8)) return;
                L_020513D8:
                Cycles += CPUTiming.FetchCycles(0x020513C0, 3, true);
                uint tmp2;
                // R4 is not reassigned in this routine since it was set, so it still addresses
                // sp+16 for FUN_020750A0.
                ctx.R0 = tmp2 = ctx.R4 + 0x0u;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < tmp2;
                ctx.V = (int)((tmp2 ^ ctx.R0) & (0x0u ^ ctx.R0)) < 0;
                Cycles += CPUTiming.JumpCycles(0x020750A0, true);
                ctx.R14 = 0x020513DF;
                Recomp.PushActiveCall(0x020513DE);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020513DE)) return;
                L_020513DE:
                Cycles += CPUTiming.FetchCycles(0x020513C0, 1, true) + CPUTiming.FetchCycles(0x020513E0, 3, true);
                uint tmp3;
                // FUN_020750A0's result moves to R1 and R0 becomes 10 for FUN_02025A28. C and V
                // remain from the copy, while N and Z are overwritten by the move of 10.
                ctx.R1 = tmp3 = ctx.R0 + 0x0u;
                ctx.C = ctx.R1 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R1) & (0x0u ^ ctx.R1)) < 0;
                ctx.N = (int)(10) < 0;
                ctx.Z = 10 == 0u;
                ctx.R0 = 0xau;
                Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                ctx.R14 = 0x020513E7;
                Recomp.PushActiveCall(0x020513E6);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020513E6)) return;
                L_020513E6:
                Cycles += CPUTiming.FetchCycles(0x020513E0, 3, true);
                // The literal word is charged as a memory read, and its value goes straight into
                // R0 as the argument to FUN_0203C0D8.
                Cycles += CPUTiming.ReadWordCycles(0x0205147C);
                ctx.R0 = 0x33551AFE;
                Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x020513ED;
                Recomp.PushActiveCall(0x020513EC);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020513EC)) return;
                L_020513EC:
                Cycles += CPUTiming.FetchCycles(0x020513E0, 7, true);
                // The zero in R5 is stored at sp+0 as a stack word, alongside R0..R3 = 0x43, 0, 0,
                // 16, for FUN_020CCAA0.
                Memory.Write32(ctx.R13, ctx.R5);
                ctx.R0 = 0x43u;
                ctx.R1 = 0x0u;
                ctx.R2 = 0x0u;
                ctx.N = (int)(16u) < 0;
                ctx.Z = 16u == 0u;
                ctx.R3 = 16u;
                Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x020513FB;
                Recomp.PushActiveCall(0x020513FA);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020513FA)) return;
                L_020513FA:
                Cycles += CPUTiming.FetchCycles(0x020513E0, 3, true) + CPUTiming.FetchCycles(0x02051400, 1, true);
                // R4 takes the unsigned byte at offset 6 (0..255), which is also passed to
                // FUN_0203E4AC. Its result is kept in R6 for the comparisons near the end.
                ctx.R4 = Memory.Read8(ctx.R7 + 0x6u);
                uint tmp4;
                ctx.R0 = tmp4 = ctx.R4 + 0x0u;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < tmp4;
                ctx.V = (int)((tmp4 ^ ctx.R0) & (0x0u ^ ctx.R0)) < 0;
                Cycles += CPUTiming.JumpCycles(0x0203E4AC, true);
                ctx.R14 = 0x02051403;
                Recomp.PushActiveCall(0x02051402);
                Funcs.FUN_0203E4AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051402)) return;
                L_02051402:
                Cycles += CPUTiming.FetchCycles(0x02051400, 4, true);
                uint tmp5;
                // R6 keeps FUN_0203E4AC's result for the old byte, and R0 becomes 100 for
                // FUN_02034920. As with the earlier copy, N and Z come from the constant.
                ctx.R6 = tmp5 = ctx.R0 + 0x0u;
                ctx.C = ctx.R6 < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ ctx.R6) & (0x0u ^ ctx.R6)) < 0;
                ctx.N = (int)(100u) < 0;
                ctx.Z = 100u == 0u;
                ctx.R0 = 0x64u;
                Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x0205140B;
                Recomp.PushActiveCall(0x0205140A);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205140A)) return;
                L_0205140A:
                Cycles += CPUTiming.FetchCycles(0x02051400, 5, true);
                // The raw result is stored and then overwritten by result minus 25, so sp+4 ends
                // up holding the adjusted value that is reloaded later. For a result of 40 it
                // holds 15.
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 -= 0x19u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                uint tmp6;
                // Subtracting the adjusted value from the byte sets only N, and a negative
                // difference is replaced by zero from R5. A byte of 10 with adjusted value 15
                // gives -5 and then 0. A negative adjusted value raises the byte instead, e.g. 80
                // - (-15) = 95.
                ctx.R4 = tmp6 = ctx.R4 - ctx.R0;
                ctx.N = (int)(ctx.R4) < 0;
                if (!ctx.N)
                    Cycles += CPUTiming.JumpCycles(0x02051416, true);
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02051400, 1, true);
                    ctx.R4 = ctx.R5;
                }
                L_02051416:
                Cycles += CPUTiming.FetchCycles(0x02051400, 2, true);
                // A signed compare against 100 keeps R4 when it is less than or equal (Z set or N
                // differing from V). Larger values become 100, so 130 is stored as 100 and the
                // byte stays within 0..100.
                uint tmp7 = ctx.R4 - 0x64u;
                ctx.N = (int)tmp7 < 0;
                ctx.Z = tmp7 == 0u;
                ctx.V = (int)((ctx.R4 ^ 0x64u) & (ctx.R4 ^ tmp7)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                    Cycles += CPUTiming.JumpCycles(0x0205141C, true);
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02051400, 1, true);
                    ctx.R4 = 0x64u;
                }
                L_0205141C:
                Cycles += CPUTiming.FetchCycles(0x02051400, 2, true) + CPUTiming.FetchCycles(0x02051420, 1, true);
                uint tmp8;
                // The clamped value goes to FUN_0203E4AC, the callee already used for the old
                // byte, so its result lands in R5 next to R6.
                ctx.R0 = tmp8 = ctx.R4 + 0x0u;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0u;
                ctx.C = ctx.R0 < tmp8;
                ctx.V = (int)((tmp8 ^ ctx.R0) & (0x0u ^ ctx.R0)) < 0;
                Cycles += CPUTiming.JumpCycles(0x0203E4AC, true);
                ctx.R14 = 0x02051423;
                Recomp.PushActiveCall(0x02051422);
                Funcs.FUN_0203E4AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051422)) return;
                L_02051422:
                Cycles += CPUTiming.FetchCycles(0x02051420, 5, true);
                ctx.R5 = ctx.R0;
                // The clamped value is written back as a byte while the adjusted value is
                // reloaded. The compare with zero leaves V clear, so N != V is a plain signed
                // test, and a negative adjusted value takes the branch to L_02051448.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                Memory.Write8(ctx.R7 + 6u, (byte)ctx.R4);
                uint tmp9 = ctx.R0 - 0x0u;
                ctx.N = (int)tmp9 < 0;
                ctx.Z = tmp9 == 0u;
                ctx.C = ctx.R0 >= 0x0u;
                ctx.V = (int)((ctx.R0 ^ 0x0u) & (ctx.R0 ^ tmp9)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(0x02051448, true);
                    goto L_02051448;
                }
                Cycles += CPUTiming.FetchCycles(0x02051420, 2, true);
                // For a non-negative adjusted value, 0xAA5C4B44 is chosen only when R5 is 1 and R6
                // is not 1. If R6 is already 1, or R5 is not 1, control moves on to the test for
                // 3.
                uint tmp10 = ctx.R6 - 0x1u;
                ctx.Z = tmp10 == 0u;
                if (ctx.Z)
                    Cycles += CPUTiming.JumpCycles(0x02051438, true);
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02051420, 2, true);
                    uint tmp11 = ctx.R5 - 0x1u;
                    ctx.N = (int)tmp11 < 0;
                    ctx.Z = tmp11 == 0u;
                    ctx.C = ctx.R5 >= 0x1u;
                    ctx.V = (int)((ctx.R5 ^ 0x1u) & (ctx.R5 ^ tmp11)) < 0;
                    if (!ctx.Z)
                        Cycles += CPUTiming.JumpCycles(0x02051438, true);
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(0x02051420, 2, true);
                        Cycles += CPUTiming.ReadWordCycles(0x02051480);
                        ctx.R0 = 0xAA5C4B44;
                        Cycles += CPUTiming.JumpCycles(0x02051474, true);
                        goto L_02051474;
                    }
                }
                L_02051438:
                Cycles += CPUTiming.FetchCycles(0x02051420, 2, true);
                // Likewise, 0xDD5B7BD2 is chosen only when R6 is 3 and R5 is not 3, and every
                // other combination falls to L_02051444. For example, R6 = 3 with R5 = 2 selects
                // 0xDD5B7BD2, while R6 = R5 = 3 does not.
                uint tmp12 = ctx.R6 - 0x3u;
                ctx.N = (int)tmp12 < 0;
                ctx.Z = tmp12 == 0u;
                ctx.C = ctx.R6 >= 0x3u;
                ctx.V = (int)((ctx.R6 ^ 0x3u) & (ctx.R6 ^ tmp12)) < 0;
                if (!ctx.Z)
                    Cycles += CPUTiming.JumpCycles(0x02051444, true);
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02051420, 2, true);
                    uint tmp13 = ctx.R5 - 0x3u;
                    ctx.N = (int)tmp13 < 0;
                    ctx.Z = tmp13 == 0u;
                    ctx.C = ctx.R5 >= 0x3u;
                    ctx.V = (int)((ctx.R5 ^ 0x3u) & (ctx.R5 ^ tmp13)) < 0;
                    if (ctx.Z)
                        Cycles += CPUTiming.JumpCycles(0x02051444, true);
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(0x02051440, 2, true);
                        Cycles += CPUTiming.ReadWordCycles(0x02051484);
                        ctx.R0 = 0xDD5B7BD2;
                        Cycles += CPUTiming.JumpCycles(0x02051474, true);
                        goto L_02051474;
                    }
                }
                L_02051444:
                Cycles += CPUTiming.FetchCycles(0x02051440, 2, true);
                // This is the fallback constant for the non-negative path. All of these selections
                // converge on the shared FUN_0203C0D8 call at L_02051474.
                Cycles += CPUTiming.ReadWordCycles(0x02051488);
                ctx.R0 = 0x433FEE71;
                Cycles += CPUTiming.JumpCycles(0x02051474, true);
                goto L_02051474;
                L_02051448:
                Cycles += CPUTiming.FetchCycles(0x02051440, 3, true);
                // On the negative path FUN_0203C0D8 is called here with its own constant, then
                // called a second time at L_02051474.
                Cycles += CPUTiming.ReadWordCycles(0x0205148C);
                ctx.R0 = 0x3438DEE7;
                Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x0205144F;
                Recomp.PushActiveCall(0x0205144E);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205144E)) return;
                L_0205144E:
                Cycles += CPUTiming.FetchCycles(0x02051440, 2, true);
                // When the two results match, or R5 is 1, the constant 0xDA36BFCB is used;
                // otherwise R5 selects a table word at L_0205145A. For instance, R6 = 3 with R5 =
                // 1 goes to L_02051456, and R6 = 1 with R5 = 2 goes to L_0205145A.
                uint tmp14 = ctx.R6 - ctx.R5;
                ctx.N = (int)tmp14 < 0;
                ctx.Z = tmp14 == 0u;
                ctx.C = ctx.R6 >= ctx.R5;
                ctx.V = (int)((ctx.R6 ^ ctx.R5) & (ctx.R6 ^ tmp14)) < 0;
                if (ctx.Z)
                    Cycles += CPUTiming.JumpCycles(0x02051456, true);
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02051440, 2, true);
                    uint tmp16 = ctx.R5 - 0x1u;
                    ctx.N = (int)tmp16 < 0;
                    ctx.Z = tmp16 == 0u;
                    ctx.C = ctx.R5 >= 0x1u;
                    ctx.V = (int)((ctx.R5 ^ 0x1u) & (ctx.R5 ^ tmp16)) < 0;
                    if (!ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x0205145A, true);
                        goto L_0205145A;
                    }
                }
                L_02051456:
                Cycles += CPUTiming.FetchCycles(0x02051440, 2, true);
                Cycles += CPUTiming.ReadWordCycles(0x02051490);
                ctx.R0 = 0xDA36BFCB;
                Cycles += CPUTiming.JumpCycles(0x02051474, true);
                goto L_02051474;
                L_0205145A:
                Cycles += CPUTiming.FetchCycles(0x02051440, 3, true) + CPUTiming.FetchCycles(0x02051460, 9, true);
                Cycles += CPUTiming.ReadWordCycles(0x02051494);
                // The words at offsets 20 and 24 of the block whose address is loaded into R0 are
                // copied to sp+8 and sp+12. (R5 - 2) * 4 then indexes that pair, so R5 = 2 reads
                // the offset-20 word and R5 = 3 reads the offset-24 word.
                ctx.R0 = 0x020FCEEC;
                ctx.R2 = ctx.R13 + 8u;
                ctx.R1 = Loads.Word(ctx.R0 + 20u);
                ctx.R0 = Loads.Word(ctx.R0 + 24u);
                Memory.Write32(ctx.R13 + 8u, ctx.R1);
                uint tmp17 = ctx.R5 - 0x2u;
                ctx.V = (int)((ctx.R5 ^ 0x2u) & (ctx.R5 ^ tmp17)) < 0;
                ctx.R1 = tmp17;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                uint tmp19 = ctx.R1 << 0x2;
                // For a left shift by 2, the carry is the last bit shifted out, which is bit 30 of
                // the value before shifting.
                ctx.C = (ctx.R1 & (1u << 30)) != 0u; // lsls r1, r1, #0x2;
                ctx.R1 = tmp19;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                ctx.N = (int)(0u) < 0;
                ctx.Z = 0u == 0u;
                // The chosen word goes to FUN_02025A28 in R1 with R0 = 0, and afterwards R0 is set
                // to the constant for the final call.
                ctx.R0 = 0x0u;
                Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                ctx.R14 = 0x02051473;
                Recomp.PushActiveCall(0x02051472);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051472)) return;
                L_02051472:
                Cycles += CPUTiming.FetchCycles(0x02051460, 1, true);
                Cycles += CPUTiming.ReadWordCycles(0x02051498);
                ctx.R0 = 0xAD318F5D;
                L_02051474:
                Cycles += CPUTiming.FetchCycles(0x02051460, 2, true);
                Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02051479;
                Recomp.PushActiveCall(0x02051478);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051478)) return;
                L_02051478:
                Cycles += 1 + CPUTiming.FetchCycles(0x02051460, 2, true);
                ctx.R13 += 32u;
                uint addr2 = ctx.R13;
                ctx.R3 = Memory.Read32(addr2); addr2 += 4u;
                ctx.R4 = Memory.Read32(addr2); addr2 += 4u;
                ctx.R5 = Memory.Read32(addr2); addr2 += 4u;
                ctx.R6 = Memory.Read32(addr2); addr2 += 4u;
                ctx.R7 = Memory.Read32(addr2); addr2 += 4u;
                uint R14_1 = Memory.Read32(addr2); addr2 += 4u;
                Cycles -= CPUTiming.SequentialSaving(addr2 - 24u, 6, false);
                ctx.R13 += 24u;
                // If the popped LR matches the entry return address, control simply returns.
                // Otherwise a target inside this routine jumps to its label, an unlabeled target
                // within the routine's span throws, and any other target is dispatched through
                // IndirectJump and then TailJump.
                Cycles += CPUTiming.JumpCycles(R14_1, (R14_1 & 0x1u) != 0u);
                if ((R14_1 & ~1u) != R14)
                {
                    switch (R14_1 & ~1u)
                    {
                        case 0x02051416: goto L_02051416;
                        case 0x0205141C: goto L_0205141C;
                        case 0x02051438: goto L_02051438;
                        case 0x02051444: goto L_02051444;
                        case 0x02051448: goto L_02051448;
                        case 0x02051456: goto L_02051456;
                        case 0x0205145A: goto L_0205145A;
                        case 0x02051474: goto L_02051474;
                        default:
                            if ((R14_1 & ~1u) >= 0x020513C6u && (R14_1 & ~1u) <= 0x0205149Bu)
                                throw Recomp.JumpError("FUN_020513C4", 0x0205147Au, R14_1);
                            uint tmp21 = ctx.R14;
                            Recomp.IndirectJump(ctx, R14_1);
                            Recomp.TailJump(ctx, tmp21, R14);
                            break;
                    }
                }
                // Bit 5 is the Thumb state bit, and it follows the low bit of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (R14_1 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
