/*
 * Runs a Thumb routine against the guest state in ctx, taking a pointer argument in R0 and
 * returning 0 or 1 in R0. It uses two signed byte lookups to find a 112-byte record (kept in R4)
 * and, if one exists, a 598-byte record (kept in R5). When the word at 35305252 is zero, it first
 * runs a four-pass loop that adds into that word. It then passes a series of record fields and
 * derived flags, one per call, to FUN_020B28D8 with the stack buffer at sp+24, and hands on the
 * argument and buffer. Registers, flags and memory change as the instructions specify, and
 * Scheduler.Cycles is charged for each fetch, constant read, jump and burst transfer. Each call
 * can unwind the host stack, and a later resume re-enters through the pending-resume jumps at the
 * top.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest R0 carries the pointer argument and the result. Guest R14 holds the caller's
        /// return address, and its bit 0 marks Thumb state. Guest R13 is the stack that this method
        /// grows by 120 bytes and restores before it leaves.
        /// </summary>
        public static void FUN_020CA270(RecompContext ctx)
        {
            // 34382448 is the decimal form of 0x020CA270, this routine's entry address.
            Recomp.NoteEntry(34382448);
            // Stores the caller's return address with the Thumb bit cleared. The epilogue compares
            // the popped return pc with this value, so an ordinary return to the caller ends in a
            // plain C# return rather than a label search or an indirect jump.
            uint originalReentryThumb = ctx.R14 & ~1u;
            // A resume is pending when a callee unwound earlier and execution must continue inside
            // this method. Each TakePendingResume tests one call-return site, written in decimal
            // (34382458 is 0x020CA27A), and a match jumps straight to the label after that call.
            // The prologue and every earlier step are skipped, so the resumed code works only from
            // what ctx and guest memory already hold.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34382458)) goto L_020ca27a_cont;
                if (Recomp.TakePendingResume(34382478)) goto L_020ca28e_cont;
                if (Recomp.TakePendingResume(34382484)) goto L_020ca294_cont;
                if (Recomp.TakePendingResume(34382496)) goto L_020ca2a0_cont;
                if (Recomp.TakePendingResume(34382528)) goto L_020ca2c0_cont;
                if (Recomp.TakePendingResume(34382534)) goto L_020ca2c6_cont;
                if (Recomp.TakePendingResume(34382566)) goto L_020ca2e6_cont;
                if (Recomp.TakePendingResume(34382568)) goto L_020ca2e8_cont;
                if (Recomp.TakePendingResume(34382588)) goto L_020ca2fc_cont;
                if (Recomp.TakePendingResume(34382612)) goto L_020ca314_cont;
                if (Recomp.TakePendingResume(34382618)) goto L_020ca31a_cont;
                if (Recomp.TakePendingResume(34382624)) goto L_020ca320_cont;
                if (Recomp.TakePendingResume(34382634)) goto L_020ca32a_cont;
                if (Recomp.TakePendingResume(34382652)) goto L_020ca33c_cont;
                if (Recomp.TakePendingResume(34382662)) goto L_020ca346_cont;
                if (Recomp.TakePendingResume(34382676)) goto L_020ca354_cont;
                if (Recomp.TakePendingResume(34382682)) goto L_020ca35a_cont;
                if (Recomp.TakePendingResume(34382698)) goto L_020ca36a_cont;
                if (Recomp.TakePendingResume(34382706)) goto L_020ca372_cont;
                if (Recomp.TakePendingResume(34382716)) goto L_020ca37c_cont;
                if (Recomp.TakePendingResume(34382718)) goto L_020ca37e_cont;
                if (Recomp.TakePendingResume(34382726)) goto L_020ca386_cont;
                if (Recomp.TakePendingResume(34382736)) goto L_020ca390_cont;
                if (Recomp.TakePendingResume(34382746)) goto L_020ca39a_cont;
                if (Recomp.TakePendingResume(34382754)) goto L_020ca3a2_cont;
                if (Recomp.TakePendingResume(34382762)) goto L_020ca3aa_cont;
                if (Recomp.TakePendingResume(34382776)) goto L_020ca3b8_cont;
                if (Recomp.TakePendingResume(34382780)) goto L_020ca3bc_cont;
                if (Recomp.TakePendingResume(34382786)) goto L_020ca3c2_cont;
                if (Recomp.TakePendingResume(34382796)) goto L_020ca3cc_cont;
                if (Recomp.TakePendingResume(34382846)) goto L_020ca3fe_cont;
                if (Recomp.TakePendingResume(34382848)) goto L_020ca400_cont;
                if (Recomp.TakePendingResume(34382850)) goto L_020ca402_cont;
                if (Recomp.TakePendingResume(34382854)) goto L_020ca406_cont;
                if (Recomp.TakePendingResume(34382856)) goto L_020ca408_cont;
                if (Recomp.TakePendingResume(34382864)) goto L_020ca410_cont;
                if (Recomp.TakePendingResume(34382874)) goto L_020ca41a_cont;
                if (Recomp.TakePendingResume(34382884)) goto L_020ca424_cont;
                if (Recomp.TakePendingResume(34382894)) goto L_020ca42e_cont;
                if (Recomp.TakePendingResume(34382902)) goto L_020ca436_cont;
                if (Recomp.TakePendingResume(34382910)) goto L_020ca43e_cont;
                if (Recomp.TakePendingResume(34382920)) goto L_020ca448_cont;
                if (Recomp.TakePendingResume(34382926)) goto L_020ca44e_cont;
                if (Recomp.TakePendingResume(34382928)) goto L_020ca450_cont;
            }
            // The entry block is charged first and noted for the runtime. If the cycle count has
            // reached the next scheduled event, the event is handled here, before the prologue
            // writes anything to the guest stack.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA260, 5, true);
            Recomp.NoteBlock(ctx, 0x020CA270);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CA270);
            // Pushes R3–R7 and R14 as six words, from sp-24 to sp-4, with the lowest register at
            // the lowest address. The epilogue pops them in the same layout. SequentialSaving
            // subtracts the cycle discount for six consecutive accesses, since each one was not
            // charged separately.
            uint sp_020CA270 = ctx.R13;
            uint adj_020CA270 = sp_020CA270 - 24;
            Memory.Write32(adj_020CA270, ctx.R3);
            Memory.Write32(adj_020CA270 + 0x4, ctx.R4);
            Memory.Write32(adj_020CA270 + 0x8, ctx.R5);
            Memory.Write32(adj_020CA270 + 0xC, ctx.R6);
            Memory.Write32(adj_020CA270 + 0x10, ctx.R7);
            Memory.Write32(adj_020CA270 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(adj_020CA270, 6, true);
            // The frame is 24 bytes of saved registers plus 96 bytes of locals. Locals are
            // addressed from the new R13: sp+0 holds a byte address, sp+4 a halfword difference,
            // sp+8 to sp+20 the call result and argument pair, sp+24 the shared buffer, and sp+28
            // to sp+66 areas handed to callees.
            ctx.R13 = sp_020CA270 - 24;
            ctx.R13 = ctx.R13 - 96;
            // This is the add-zero pattern used throughout: it copies R0, the argument, into R4
            // and sets N and Z from the value. C and V always come out false, because adding zero
            // can neither carry nor overflow. R4 keeps the argument only until the record address
            // replaces it after the first lookup.
            uint lhs_020CA274 = ctx.R0;
            uint rhs_020CA274 = 0;
            uint sum_020CA274 = lhs_020CA274 + rhs_020CA274;
            ctx.N = (int)(sum_020CA274) < 0;
            ctx.Z = sum_020CA274 == 0;
            ctx.C = sum_020CA274 < lhs_020CA274;
            ctx.V = ((int)((lhs_020CA274 ^ sum_020CA274) & (rhs_020CA274 ^ sum_020CA274)) < 0);
            ctx.R4 = sum_020CA274;
            // 0x020ca27a: bl 0x20a532c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020CA27B;
            Recomp.PushActiveCall(0x020CA27A);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA27A)) return;
        L_020ca27a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA260, 3, true) + CPUTiming.FetchCycles(0x020CA280, 7, true);
            // Sets up FUN_02032D04(sp+8, 0). The result of FUN_020A532C is stored at sp+8 and
            // sp+16, and the argument from R4 is stored at sp+12 and sp+20, so sp+8 starts as a
            // {result, argument} pair. The sp+12 copy is the one reloaded as R0 for FUN_020A5B2C.
            ctx.R1 = ctx.R13 + 8;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint lhs_020CA286 = ctx.R1;
            uint rhs_020CA286 = 0;
            uint sum_020CA286 = lhs_020CA286 + rhs_020CA286;
            ctx.C = sum_020CA286 < lhs_020CA286;
            ctx.V = ((int)((lhs_020CA286 ^ sum_020CA286) & (rhs_020CA286 ^ sum_020CA286)) < 0);
            ctx.R0 = sum_020CA286;
            ctx.R1 = 0;
            Memory.Write32(ctx.R13 + 20, ctx.R4);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // R5 = 0 is the default result, and it also marks that no 598-byte record has been
            // found. The lookup below reads R5 - 1 to get the value -1 it compares against.
            uint mov_020CA28A = 0;
            ctx.N = (int)(mov_020CA28A) < 0;
            ctx.Z = mov_020CA28A == 0;
            ctx.R5 = mov_020CA28A;
            // 0x020ca28e: bl 0x2032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020CA28F;
            Recomp.PushActiveCall(0x020CA28E);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA28E)) return;
        L_020ca28e_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA280, 3, true);
            // Keeps the result of FUN_02032D04 in R6 across the next call. It is later used as the
            // byte index into the table at 35256324.
            uint lhs_020CA292 = ctx.R0;
            uint rhs_020CA292 = 0;
            uint sum_020CA292 = lhs_020CA292 + rhs_020CA292;
            ctx.N = (int)(sum_020CA292) < 0;
            ctx.Z = sum_020CA292 == 0;
            ctx.C = sum_020CA292 < lhs_020CA292;
            ctx.V = ((int)((lhs_020CA292 ^ sum_020CA292) & (rhs_020CA292 ^ sum_020CA292)) < 0);
            ctx.R6 = sum_020CA292;
            // 0x020ca294: bl 0x205d684
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D684, true);
            ctx.R14 = 0x020CA295;
            Recomp.PushActiveCall(0x020CA294);
            Funcs.FUN_0205D684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA294)) return;
        L_020ca294_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA280, 5, true);
            // Each ReadWordCycles call charges for reading the word at the given address in this
            // routine's constant area, just before a decimal constant is loaded into a register.
            // Most constants below follow this pattern.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA458);
            ctx.R1 = 35256308;
            // The byte at 35256308 + R0, where R0 is the result of FUN_0205D684, is sign-extended,
            // so 0xFF becomes 0xFFFFFFFF. R0 becomes R5 - 1, which is -1 because R5 is 0. A match
            // takes the early exit at 0x020CA450 with R5 still 0, so the method returns 0 and
            // makes no further calls.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R5 - 1;
            uint diff_020CA29A = ctx.R1 - ctx.R0;
            ctx.Z = diff_020CA29A == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA2A0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA280, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA450, true);
                goto L_020ca450_cont;
            }
        L_020ca2a0_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2A0, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA45C);
            // Selects a 112-byte record: R4 = 35261388 + 112 * R1. For example, R1 = 2 gives
            // 35261388 + 224 = 35261612. From here on, every R4+offset read uses this record and
            // not the argument.
            ctx.R3 = 35261388;
            ctx.R0 = 112;
            ctx.R2 = ctx.R1;
            uint product_020CA2A6 = ctx.R0 * ctx.R2;
            ctx.R2 = product_020CA2A6;
            ctx.R4 = ctx.R3 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA460);
            ctx.R2 = 35256324;
            // 112 - 113 wraps to 0xFFFFFFFF, giving -1 again for the second sentinel compare
            // without loading another constant.
            ctx.R0 = ctx.R0 - 113;
            // The byte address 35256324 + R6 is saved at sp+0 so that the same signed byte can be
            // read again at 0x020CA3AA. The byte read here decides whether a second record exists.
            ctx.R1 = ctx.R2 + ctx.R6;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R6);
            uint lhs_020CA2B6 = ctx.R1;
            uint rhs_020CA2B6 = ctx.R0;
            uint diff_020CA2B6 = lhs_020CA2B6 - rhs_020CA2B6;
            ctx.N = (int)(diff_020CA2B6) < 0;
            ctx.Z = diff_020CA2B6 == 0;
            ctx.C = lhs_020CA2B6 >= rhs_020CA2B6;
            ctx.V = ((int)((lhs_020CA2B6 ^ rhs_020CA2B6) & (lhs_020CA2B6 ^ diff_020CA2B6)) < 0);
            // If the byte equals -1, R5 stays 0 from earlier. Otherwise R5 = 35265420 + 598 * R1;
            // for example, R1 = 1 gives 35266018. Whether R5 is zero later selects the flag passed
            // after 0x020CA39A and whether a byte is read from R5+27.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA2C0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2A0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA464);
                ctx.R0 = 598;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA468);
                ctx.R2 = 35265420;
                uint product_020CA2BA = ctx.R1 * ctx.R0;
                ctx.R0 = product_020CA2BA;
                uint lhs_020CA2BC = ctx.R2;
                uint rhs_020CA2BC = ctx.R0;
                uint sum_020CA2BC = lhs_020CA2BC + rhs_020CA2BC;
                ctx.N = (int)(sum_020CA2BC) < 0;
                ctx.Z = sum_020CA2BC == 0;
                ctx.C = sum_020CA2BC < lhs_020CA2BC;
                ctx.V = ((int)((lhs_020CA2BC ^ sum_020CA2BC) & (rhs_020CA2BC ^ sum_020CA2BC)) < 0);
                ctx.R5 = sum_020CA2BC;
            }
        L_020ca2c0_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2C0, 3, true);
            // FUN_020B2E8C receives the address sp+24. The same address is later passed as R0 to
            // every FUN_020B28D8 call and to FUN_020B2560.
            ctx.R0 = ctx.R13 + 24;
            // 0x020ca2c6: bl 0x20b2e8c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8C, true);
            ctx.R14 = 0x020CA2C7;
            Recomp.PushActiveCall(0x020CA2C6);
            Funcs.FUN_020B2E8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA2C6)) return;
        L_020ca2c6_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2C0, 10, true);
            // Stores the halfword at R4+92 minus the halfword at R4+30 into sp+4 as a 32-bit
            // unsigned difference. For example, 50 - 20 = 30, while 20 - 50 wraps to 0xFFFFFFE2.
            // This value is compared for equality with the word at 35305252 at 0x020CA35A.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 92;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 30);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA46C);
            // A nonzero word at 35305252 skips FUN_020765FC and the whole loop. Only when the word
            // is zero does the loop run, and the loop adds into that same word.
            ctx.R0 = 35305252;
            ctx.R0 = Loads.Word(ctx.R0);
            uint test_020CA2D8 = ctx.R0;
            ctx.Z = test_020CA2D8 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA35A, true);
                goto L_020ca35a_cont;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2C0, 3, true) + CPUTiming.FetchCycles(0x020CA2E0, 3, true);
            // Calls FUN_020765FC(sp+66, 0, 1). The loop then reads halfwords from the area
            // starting at sp+66.
            ctx.R0 = ctx.R13 + 64;
            uint lhs_020CA2DE = ctx.R0;
            uint rhs_020CA2DE = 2;
            uint sum_020CA2DE = lhs_020CA2DE + rhs_020CA2DE;
            ctx.C = sum_020CA2DE < lhs_020CA2DE;
            ctx.V = ((int)((lhs_020CA2DE ^ sum_020CA2DE) & (rhs_020CA2DE ^ sum_020CA2DE)) < 0);
            ctx.R0 = sum_020CA2DE;
            ctx.R1 = 0;
            uint mov_020CA2E4 = 1;
            ctx.N = (int)(mov_020CA2E4) < 0;
            ctx.Z = mov_020CA2E4 == 0;
            ctx.R2 = mov_020CA2E4;
            // 0x020ca2e6: bl 0x20765fc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020765FC, true);
            ctx.R14 = 0x020CA2E7;
            Recomp.PushActiveCall(0x020CA2E6);
            Funcs.FUN_020765FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA2E6)) return;
        L_020ca2e6_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2E0, 1, true);
            // R6 is the loop counter. It starts at 3, and the test after the loop body keeps it
            // running for R6 = 3, 4, 5 and 6.
            ctx.R6 = 3;
        // This loop head is a separately noted block, and pending events are handled here on every
        // pass, not only at the method's entry.
        L_020ca2e8_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2E0, 7, true);
            Recomp.NoteBlock(ctx, 0x020CA2E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CA2E8);
            // Reads the halfword at sp+64+2+2*R6+12, which is sp+78+2*R6. So R6 = 3 reads sp+84
            // and R6 = 6 reads sp+90. A zero halfword skips this pass's body and goes straight to
            // the counter increment.
            ctx.R0 = ctx.R13 + 64;
            ctx.R1 = ctx.R6 << 1;
            ctx.R0 = ctx.R0 + 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R0 + 12);
            uint lhs_020CA2F4 = ctx.R1;
            uint rhs_020CA2F4 = 0;
            uint diff_020CA2F4 = lhs_020CA2F4 - rhs_020CA2F4;
            ctx.N = (int)(diff_020CA2F4) < 0;
            ctx.Z = diff_020CA2F4 == 0;
            ctx.C = lhs_020CA2F4 >= rhs_020CA2F4;
            ctx.V = ((int)((lhs_020CA2F4 ^ rhs_020CA2F4) & (lhs_020CA2F4 ^ diff_020CA2F4)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA354, true);
                goto L_020ca354_cont;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2E0, 3, true);
            // Calls FUN_02035AE4(sp+36, halfword). R1 still holds the nonzero halfword read for
            // this pass.
            ctx.R0 = ctx.R13 + 36;
            // 0x020ca2fc: bl 0x2035ae4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4, true);
            ctx.R14 = 0x020CA2FD;
            Recomp.PushActiveCall(0x020CA2FC);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA2FC)) return;
        L_020ca2fc_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA2E0, 2, true) + CPUTiming.FetchCycles(0x020CA300, 4, true);
            // R7 = the halfword at sp+46 (sp+8+38). It is used both in the signed compare against
            // the word at 35251920+36 and as the multiplier for FUN_0202E128.
            ctx.R0 = ctx.R13 + 8;
            ctx.R7 = Loads.Halfword(ctx.R0 + 38);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA470);
            // Compares the word at 35251920+36 with 0. After subtracting zero, N == V means the
            // value is signed non-negative, and Z is not needed for that test. A non-negative word
            // goes to L_020ca32a_cont. A negative word runs the block below, which stores a new
            // value into it.
            ctx.R0 = 35251920;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            uint lhs_020CA308 = ctx.R0;
            uint rhs_020CA308 = 0;
            uint diff_020CA308 = lhs_020CA308 - rhs_020CA308;
            ctx.N = (int)(diff_020CA308) < 0;
            ctx.C = lhs_020CA308 >= rhs_020CA308;
            ctx.V = ((int)((lhs_020CA308 ^ rhs_020CA308) & (lhs_020CA308 ^ diff_020CA308)) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA32A, true);
                goto L_020ca32a_cont;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA300, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA470);
            // For a negative word, calls FUN_0202D894(35251796, word at 35251920+40, 0) and then
            // FUN_0202E0AC(35251796).
            ctx.R1 = 35251920;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA474);
            ctx.R0 = 35251796;
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint mov_020CA312 = 0;
            ctx.N = (int)(mov_020CA312) < 0;
            ctx.Z = mov_020CA312 == 0;
            ctx.R2 = mov_020CA312;
            // 0x020ca314: bl 0x202d894
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
            ctx.R14 = 0x020CA315;
            Recomp.PushActiveCall(0x020CA314);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA314)) return;
        L_020ca314_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA300, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA474);
            ctx.R0 = 35251796;
            // 0x020ca31a: bl 0x202e0ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020CA31B;
            Recomp.PushActiveCall(0x020CA31A);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA31A)) return;
        L_020ca31a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA300, 3, true);
            // Calls FUN_020187F4 with R0 left by FUN_0202E0AC and R1 = 14. This call site is
            // charged with JumpCycles(..., false), unlike the others, which pass true.
            uint mov_020CA31E = 14;
            ctx.N = (int)(mov_020CA31E) < 0;
            ctx.Z = mov_020CA31E == 0;
            ctx.R1 = mov_020CA31E;
            // 0x020ca320: bl 0x20187f4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x020CA321;
            Recomp.PushActiveCall(0x020CA320);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA320)) return;
        L_020ca320_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA320, 5, true);
            // Writes the result of FUN_020187F4 back to 35251920+36, replacing the negative word.
            // Execution then falls through into the FUN_0202E0AC(35251796) call at 0x020CA32A.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA470);
            ctx.R1 = 35251920;
            Memory.Write32(ctx.R1 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA474);
            ctx.R0 = 35251796;
            // 0x020ca32a: bl 0x202e0ac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020CA32B;
            Recomp.PushActiveCall(0x020CA32A);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA32A)) return;
        L_020ca32a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA320, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA470);
            // Reloads the word at 35251920+36, which may just have been rewritten. If R7 is signed
            // greater than or equal to it, control goes to L_020ca346_cont. Otherwise FUN_0202E128
            // is called with R7 * 14; for example, R7 = 3 gives 42.
            ctx.R0 = 35251920;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            uint lhs_020CA330 = ctx.R7;
            uint rhs_020CA330 = ctx.R0;
            uint diff_020CA330 = lhs_020CA330 - rhs_020CA330;
            ctx.N = (int)(diff_020CA330) < 0;
            ctx.C = lhs_020CA330 >= rhs_020CA330;
            ctx.V = ((int)((lhs_020CA330 ^ rhs_020CA330) & (lhs_020CA330 ^ diff_020CA330)) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA346, true);
                goto L_020ca346_cont;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA320, 5, true);
            ctx.R1 = 14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA474);
            ctx.R0 = 35251796;
            uint product_020CA33A = ctx.R7 * ctx.R1;
            ctx.R1 = product_020CA33A;
            ctx.N = (int)(product_020CA33A) < 0;
            ctx.Z = product_020CA33A == 0;
            // 0x020ca33c: bl 0x202e128
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x020CA33D;
            Recomp.PushActiveCall(0x020CA33C);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA33C)) return;
        L_020ca33c_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA320, 2, true) + CPUTiming.FetchCycles(0x020CA340, 3, true);
            // Calls FUN_0202E19C(35251796, sp+52, 14). The byte at sp+55, inside that area, is
            // added to the running word next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA474);
            ctx.R0 = 35251796;
            ctx.R1 = ctx.R13 + 52;
            uint mov_020CA344 = 14;
            ctx.N = (int)(mov_020CA344) < 0;
            ctx.Z = mov_020CA344 == 0;
            ctx.R2 = mov_020CA344;
            // 0x020ca346: bl 0x202e19c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x020CA347;
            Recomp.PushActiveCall(0x020CA346);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA346)) return;
        L_020ca346_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA340, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA46C);
            // Adds the unsigned byte at sp+55 to the word at 35305252 and stores the sum back,
            // wrapping at 32 bits. This is the same word tested before the loop and compared with
            // sp+4 after it.
            ctx.R0 = 35305252;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R13 + 52;
            ctx.R0 = Memory.Read8(ctx.R0 + 3);
            ctx.R1 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA46C);
            ctx.R0 = 35305252;
            Memory.Write32(ctx.R0, ctx.R1);
        L_020ca354_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA340, 3, true);
            // After the increment, N != V from subtracting 7 means R6 < 7 (signed), so the loop
            // repeats. When R6 goes from 6 to 7, the test fails and execution continues at
            // 0x020CA35A.
            ctx.R6 = ctx.R6 + 1;
            uint lhs_020CA356 = ctx.R6;
            uint rhs_020CA356 = 7;
            uint diff_020CA356 = lhs_020CA356 - rhs_020CA356;
            ctx.N = (int)(diff_020CA356) < 0;
            ctx.V = ((int)((lhs_020CA356 ^ rhs_020CA356) & (lhs_020CA356 ^ diff_020CA356)) < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA2E8, true);
                goto L_020ca2e8_cont;
            }
        L_020ca35a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA340, 3, true) + CPUTiming.FetchCycles(0x020CA360, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA46C);
            // R7 = sp+24 holds the buffer address for the remaining calls. R2 becomes 1 only if
            // the word at sp+4 equals the word at 35305252, and 0 otherwise. For example, 30 and
            // 30 give 1, while 30 and 31 give 0.
            ctx.R0 = 35305252;
            ctx.R7 = ctx.R13 + 24;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = 1;
            uint lhs_020CA364 = ctx.R0;
            uint rhs_020CA364 = ctx.R1;
            uint diff_020CA364 = lhs_020CA364 - rhs_020CA364;
            ctx.N = (int)(diff_020CA364) < 0;
            ctx.Z = diff_020CA364 == 0;
            ctx.C = lhs_020CA364 >= rhs_020CA364;
            ctx.V = ((int)((lhs_020CA364 ^ rhs_020CA364) & (lhs_020CA364 ^ diff_020CA364)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA36A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA360, 1, true);
                uint mov_020CA368 = 0;
                ctx.N = (int)(mov_020CA368) < 0;
                ctx.Z = mov_020CA368 == 0;
                ctx.R2 = mov_020CA368;
            }
        L_020ca36a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA360, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA478);
            // Calls FUN_020B28D8(sp+24, 34658067, R2). Each call that follows pairs a different
            // constant in R1 with a value in R2, and R0 is copied from R7 each time.
            ctx.R1 = 34658067;
            ctx.R0 = ctx.R13 + 24;
            // 0x020ca372: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA373;
            Recomp.PushActiveCall(0x020CA372);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA372)) return;
        L_020ca372_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA360, 3, true);
            // Shifting left by 31 keeps only bit 0 of the byte at R4+14. If the bit is set, R2 =
            // 0; for example, byte 0x05 shifts to 0x80000000. If the bit is clear, R2 = the
            // halfword at R4+24.
            ctx.R1 = Memory.Read8(ctx.R4 + 14);
            uint shifted_020CA378 = ctx.R1 << 31;
            ctx.Z = shifted_020CA378 == 0;
            ctx.R1 = shifted_020CA378;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA37C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA360, 2, true);
                ctx.R2 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA37E, true);
                goto L_020ca37e_cont;
            }
        L_020ca37c_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA360, 1, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 24);
        L_020ca37e_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA360, 1, true) + CPUTiming.FetchCycles(0x020CA380, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA47C);
            ctx.R1 = 34658073;
            uint lhs_020CA384 = ctx.R7;
            uint rhs_020CA384 = 0;
            uint sum_020CA384 = lhs_020CA384 + rhs_020CA384;
            ctx.N = (int)(sum_020CA384) < 0;
            ctx.Z = sum_020CA384 == 0;
            ctx.C = sum_020CA384 < lhs_020CA384;
            ctx.V = ((int)((lhs_020CA384 ^ sum_020CA384) & (rhs_020CA384 ^ sum_020CA384)) < 0);
            ctx.R0 = sum_020CA384;
            // 0x020ca386: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA387;
            Recomp.PushActiveCall(0x020CA386);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA386)) return;
        L_020ca386_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA380, 5, true);
            // R2 = the halfword at R4+26 for the next call.
            ctx.R2 = Loads.Halfword(ctx.R4 + 26);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA480);
            ctx.R1 = 34658076;
            uint lhs_020CA38E = ctx.R7;
            uint rhs_020CA38E = 0;
            uint sum_020CA38E = lhs_020CA38E + rhs_020CA38E;
            ctx.N = (int)(sum_020CA38E) < 0;
            ctx.Z = sum_020CA38E == 0;
            ctx.C = sum_020CA38E < lhs_020CA38E;
            ctx.V = ((int)((lhs_020CA38E ^ sum_020CA38E) & (rhs_020CA38E ^ sum_020CA38E)) < 0);
            ctx.R0 = sum_020CA38E;
            // 0x020ca390: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA391;
            Recomp.PushActiveCall(0x020CA390);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA390)) return;
        L_020ca390_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA380, 5, true);
            // R2 = the halfword at R4+16 for the next call.
            ctx.R2 = Loads.Halfword(ctx.R4 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA484);
            ctx.R1 = 34658083;
            uint lhs_020CA398 = ctx.R7;
            uint rhs_020CA398 = 0;
            uint sum_020CA398 = lhs_020CA398 + rhs_020CA398;
            ctx.N = (int)(sum_020CA398) < 0;
            ctx.Z = sum_020CA398 == 0;
            ctx.C = sum_020CA398 < lhs_020CA398;
            ctx.V = ((int)((lhs_020CA398 ^ sum_020CA398) & (rhs_020CA398 ^ sum_020CA398)) < 0);
            ctx.R0 = sum_020CA398;
            // 0x020ca39a: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA39B;
            Recomp.PushActiveCall(0x020CA39A);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA39A)) return;
        L_020ca39a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA380, 3, true);
            // R2 = 1 when R5 is nonzero, meaning the 598-byte record was found, and 0 when R5 is
            // 0.
            ctx.R2 = 1;
            uint test_020CA39E = ctx.R5;
            ctx.Z = test_020CA39E == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA3A2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3A0, 1, true);
                ctx.R2 = 0;
            }
        L_020ca3a2_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA488);
            ctx.R1 = 34658086;
            uint lhs_020CA3A6 = ctx.R7;
            uint rhs_020CA3A6 = 0;
            uint sum_020CA3A6 = lhs_020CA3A6 + rhs_020CA3A6;
            ctx.N = (int)(sum_020CA3A6) < 0;
            ctx.Z = sum_020CA3A6 == 0;
            ctx.C = sum_020CA3A6 < lhs_020CA3A6;
            ctx.V = ((int)((lhs_020CA3A6 ^ sum_020CA3A6) & (rhs_020CA3A6 ^ sum_020CA3A6)) < 0);
            ctx.R0 = sum_020CA3A6;
            // 0x020ca3aa: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA3AB;
            Recomp.PushActiveCall(0x020CA3AA);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA3AA)) return;
        L_020ca3aa_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3A0, 7, true);
            // Reloads the byte address saved at sp+0 and reads the same sign-extended byte that
            // was compared at 0x020CA2B6, so R2 is -1 when no second record exists. R6 = 0 serves
            // both as the zero index and as the default flag for the test after FUN_02085EA4.
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R6 = 0;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA48C);
            ctx.R1 = 34658091;
            uint lhs_020CA3B6 = ctx.R7;
            uint rhs_020CA3B6 = 0;
            uint sum_020CA3B6 = lhs_020CA3B6 + rhs_020CA3B6;
            ctx.N = (int)(sum_020CA3B6) < 0;
            ctx.Z = sum_020CA3B6 == 0;
            ctx.C = sum_020CA3B6 < lhs_020CA3B6;
            ctx.V = ((int)((lhs_020CA3B6 ^ sum_020CA3B6) & (rhs_020CA3B6 ^ sum_020CA3B6)) < 0);
            ctx.R0 = sum_020CA3B6;
            // 0x020ca3b8: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA3B9;
            Recomp.PushActiveCall(0x020CA3B8);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA3B8)) return;
        L_020ca3b8_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3A0, 2, true);
            // 0x020ca3bc: bl 0x2085ea4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02085EA4, true);
            ctx.R14 = 0x020CA3BD;
            Recomp.PushActiveCall(0x020CA3BC);
            Funcs.FUN_02085EA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA3BC)) return;
        // R6 becomes 1 only when FUN_02085EA4 returns 0, and otherwise stays 0. R6 is then passed
        // as R2 to the call at 0x020CA3CC.
        L_020ca3bc_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3A0, 2, true);
            uint test_020CA3C0 = ctx.R0;
            ctx.Z = test_020CA3C0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA3C2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3C0, 1, true);
                ctx.R6 = 1;
            }
        L_020ca3c2_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3C0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA490);
            ctx.R1 = 34658100;
            ctx.R0 = ctx.R13 + 24;
            uint lhs_020CA3CA = ctx.R6;
            uint rhs_020CA3CA = 0;
            uint sum_020CA3CA = lhs_020CA3CA + rhs_020CA3CA;
            ctx.N = (int)(sum_020CA3CA) < 0;
            ctx.Z = sum_020CA3CA == 0;
            ctx.C = sum_020CA3CA < lhs_020CA3CA;
            ctx.V = ((int)((lhs_020CA3CA ^ sum_020CA3CA) & (rhs_020CA3CA ^ sum_020CA3CA)) < 0);
            ctx.R2 = sum_020CA3CA;
            // 0x020ca3cc: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA3CD;
            Recomp.PushActiveCall(0x020CA3CC);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA3CC)) return;
        L_020ca3cc_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3C0, 3, true);
            // Branches on the byte at R4+12. With C set and Z clear, the value is unsigned greater
            // than 15; for example, 16 goes directly to the R2 = 1 step. Values from 0 to 15 pick
            // their target from the offset table that follows.
            ctx.R0 = Memory.Read8(ctx.R4 + 12);
            uint lhs_020CA3D2 = ctx.R0;
            uint rhs_020CA3D2 = 15;
            uint diff_020CA3D2 = lhs_020CA3D2 - rhs_020CA3D2;
            ctx.Z = diff_020CA3D2 == 0;
            ctx.C = lhs_020CA3D2 >= rhs_020CA3D2;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA406, true);
                goto L_020ca406_cont;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3C0, 6, true);
            // Reads the halfword at 0x020CA3DE + 2*R0 from guest memory and sign-extends it with a
            // left shift by 16 followed by an arithmetic right shift by 16. It then adds
            // 0x020CA3E0; for example, R0 = 2 reads 0x020CA3E2. Bit 0 of the target is dropped,
            // only four addresses are accepted, and any other target throws SwitchError.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x020CA3D8u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            uint target_020CA3DC = 0x020CA3E0u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_020CA3DC, true);
            uint switchPc_020CA3DC = target_020CA3DC & ~1u;
            switch (switchPc_020CA3DC)
            {
                case 0x020CA3FE:
                    goto L_020ca3fe_cont;
                case 0x020CA400:
                    goto L_020ca400_cont;
                case 0x020CA402:
                    goto L_020ca402_cont;
                case 0x020CA406:
                    goto L_020ca406_cont;
            }
            throw Recomp.SwitchError("FUN_020CA270", 0x020CA3DC, target_020CA3DC);
        // Table targets 0x020CA3FE and 0x020CA400 each charge their own fetch and then join
        // 0x020CA406, which sets R2 = 1. Target 0x020CA402 sets R2 = 0 and skips past that step.
        L_020ca3fe_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA3E0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA406, true);
            goto L_020ca406_cont;
        L_020ca400_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA400, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA406, true);
            goto L_020ca406_cont;
        L_020ca402_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA400, 2, true);
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA408, true);
            goto L_020ca408_cont;
        L_020ca406_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA400, 1, true);
            ctx.R2 = 1;
        // Calls FUN_020B28D8(sp+24, 34658106, R2), where R2 holds the flag derived from the byte
        // at R4+12.
        L_020ca408_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA400, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA494);
            ctx.R1 = 34658106;
            uint lhs_020CA40C = ctx.R7;
            uint rhs_020CA40C = 0;
            uint sum_020CA40C = lhs_020CA40C + rhs_020CA40C;
            ctx.N = (int)(sum_020CA40C) < 0;
            ctx.Z = sum_020CA40C == 0;
            ctx.C = sum_020CA40C < lhs_020CA40C;
            ctx.V = ((int)((lhs_020CA40C ^ sum_020CA40C) & (rhs_020CA40C ^ sum_020CA40C)) < 0);
            ctx.R0 = sum_020CA40C;
            // 0x020ca410: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA411;
            Recomp.PushActiveCall(0x020CA410);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA410)) return;
        L_020ca410_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA400, 5, true);
            // R2 = the byte at R4+13 for the next call.
            ctx.R2 = Memory.Read8(ctx.R4 + 13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA498);
            ctx.R1 = 34658110;
            uint lhs_020CA418 = ctx.R7;
            uint rhs_020CA418 = 0;
            uint sum_020CA418 = lhs_020CA418 + rhs_020CA418;
            ctx.N = (int)(sum_020CA418) < 0;
            ctx.Z = sum_020CA418 == 0;
            ctx.C = sum_020CA418 < lhs_020CA418;
            ctx.V = ((int)((lhs_020CA418 ^ sum_020CA418) & (rhs_020CA418 ^ sum_020CA418)) < 0);
            ctx.R0 = sum_020CA418;
            // 0x020ca41a: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA41B;
            Recomp.PushActiveCall(0x020CA41A);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA41A)) return;
        L_020ca41a_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA400, 3, true) + CPUTiming.FetchCycles(0x020CA420, 2, true);
            // R2 = the raw byte at R4+12, the same byte that chose the switch target above.
            ctx.R2 = Memory.Read8(ctx.R4 + 12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA49C);
            ctx.R1 = 34658114;
            uint lhs_020CA422 = ctx.R7;
            uint rhs_020CA422 = 0;
            uint sum_020CA422 = lhs_020CA422 + rhs_020CA422;
            ctx.N = (int)(sum_020CA422) < 0;
            ctx.Z = sum_020CA422 == 0;
            ctx.C = sum_020CA422 < lhs_020CA422;
            ctx.V = ((int)((lhs_020CA422 ^ sum_020CA422) & (rhs_020CA422 ^ sum_020CA422)) < 0);
            ctx.R0 = sum_020CA422;
            // 0x020ca424: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA425;
            Recomp.PushActiveCall(0x020CA424);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA424)) return;
        L_020ca424_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA420, 5, true);
            // R2 = the raw byte at R4+14, the same byte whose bit 0 decided the value passed after
            // 0x020CA372.
            ctx.R2 = Memory.Read8(ctx.R4 + 14);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA4A0);
            ctx.R1 = 34658118;
            uint lhs_020CA42C = ctx.R7;
            uint rhs_020CA42C = 0;
            uint sum_020CA42C = lhs_020CA42C + rhs_020CA42C;
            ctx.N = (int)(sum_020CA42C) < 0;
            ctx.Z = sum_020CA42C == 0;
            ctx.C = sum_020CA42C < lhs_020CA42C;
            ctx.V = ((int)((lhs_020CA42C ^ sum_020CA42C) & (rhs_020CA42C ^ sum_020CA42C)) < 0);
            ctx.R0 = sum_020CA42C;
            // 0x020ca42e: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA42F;
            Recomp.PushActiveCall(0x020CA42E);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA42E)) return;
        L_020ca42e_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA420, 3, true);
            // R2 defaults to 0 and is replaced by the byte at R5+27 only when R5 is nonzero, so no
            // read from the second record happens when no record was found.
            ctx.R2 = 0;
            uint test_020CA432 = ctx.R5;
            ctx.Z = test_020CA432 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA436, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA420, 1, true);
                ctx.R2 = Memory.Read8(ctx.R5 + 27);
            }
        L_020ca436_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA420, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA4A4);
            ctx.R1 = 34658125;
            uint lhs_020CA43A = ctx.R7;
            uint rhs_020CA43A = 0;
            uint sum_020CA43A = lhs_020CA43A + rhs_020CA43A;
            ctx.N = (int)(sum_020CA43A) < 0;
            ctx.Z = sum_020CA43A == 0;
            ctx.C = sum_020CA43A < lhs_020CA43A;
            ctx.V = ((int)((lhs_020CA43A ^ sum_020CA43A) & (rhs_020CA43A ^ sum_020CA43A)) < 0);
            ctx.R0 = sum_020CA43A;
            // 0x020ca43e: bl 0x20b28d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8, true);
            ctx.R14 = 0x020CA43F;
            Recomp.PushActiveCall(0x020CA43E);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA43E)) return;
        L_020ca43e_cont:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CA420, 1, true) + CPUTiming.FetchCycles(0x020CA440, 4, true);
            // Reloads the argument saved at sp+12 into R0. It then loads the words at sp+28 and
            // sp+32 into R1 and R2 and leaves R3 = sp+36 after the post-increment, so the call is
            // FUN_020A5B2C(argument, word, word, sp+36). The two-word burst earns a
            // SequentialSaving discount.
            ctx.R3 = ctx.R13 + 28;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint base_020CA444 = ctx.R3;
            uint addr_020CA444 = base_020CA444;
            ctx.R1 = Memory.Read32(addr_020CA444);
            ctx.R2 = Memory.Read32(addr_020CA444 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020CA444, 2, false);
            ctx.R3 = base_020CA444 + 8;
            // 0x020ca448: bl 0x20a5b2c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x020CA449;
            Recomp.PushActiveCall(0x020CA448);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA448)) return;
        L_020ca448_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA440, 3, true);
            // Calls FUN_020B2560(sp+24), the last use of the shared buffer.
            uint lhs_020CA44C = ctx.R7;
            uint rhs_020CA44C = 0;
            uint sum_020CA44C = lhs_020CA44C + rhs_020CA44C;
            ctx.N = (int)(sum_020CA44C) < 0;
            ctx.Z = sum_020CA44C == 0;
            ctx.C = sum_020CA44C < lhs_020CA44C;
            ctx.V = ((int)((lhs_020CA44C ^ sum_020CA44C) & (rhs_020CA44C ^ sum_020CA44C)) < 0);
            ctx.R0 = sum_020CA44C;
            // 0x020ca44e: bl 0x20b2560
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x020CA44F;
            Recomp.PushActiveCall(0x020CA44E);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CA44E)) return;
        L_020ca44e_cont:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA440, 1, true);
            // R5 = 1 is the result of the full path. The early exit arrives at the next label with
            // R5 = 0.
            ctx.R5 = 1;
        // The shared exit: R0 takes R5, so the result is 0 after the sentinel exit and 1 after the
        // full path. The extra cycle (1L) is charged here as well.
        L_020ca450_cont:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CA440, 3, true);
            uint lhs_020CA450 = ctx.R5;
            uint rhs_020CA450 = 0;
            uint sum_020CA450 = lhs_020CA450 + rhs_020CA450;
            ctx.N = (int)(sum_020CA450) < 0;
            ctx.Z = sum_020CA450 == 0;
            ctx.C = sum_020CA450 < lhs_020CA450;
            ctx.V = ((int)((lhs_020CA450 ^ sum_020CA450) & (rhs_020CA450 ^ sum_020CA450)) < 0);
            ctx.R0 = sum_020CA450;
            // Releases the 96 bytes of locals, then pops R3–R7 and the return pc from the six
            // saved words. R13 ends exactly where it was at entry.
            ctx.R13 = ctx.R13 + 96;
            uint sp_020CA452 = ctx.R13;
            uint addr_020CA452 = sp_020CA452;
            ctx.R3 = Memory.Read32(addr_020CA452);
            ctx.R4 = Memory.Read32(addr_020CA452 + 4);
            ctx.R5 = Memory.Read32(addr_020CA452 + 8);
            ctx.R6 = Memory.Read32(addr_020CA452 + 12);
            ctx.R7 = Memory.Read32(addr_020CA452 + 16);
            uint returnPc = Memory.Read32(addr_020CA452 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020CA452, 6, false);
            ctx.R13 = sp_020CA452 + 24;
            // The jump cost uses Thumb timing when bit 0 of the popped pc is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            // The ordinary case: the popped address equals the caller's R14 from entry, so the
            // method finishes at L_return.
            if ((returnPc & ~1u) == originalReentryThumb)
            {
                goto L_return;
            }
            // Any other popped address is looked up among this method's labels by nested range
            // checks, followed by a small switch at each leaf. A match continues execution at that
            // label as if the guest had branched there.
            uint returnTarget = returnPc & ~1u;
            if (returnTarget <= 0x020CA36A)
            {
                if (returnTarget <= 0x020CA32A)
                {
                    if (returnTarget <= 0x020CA2C0)
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA2A0:
                                goto L_020ca2a0_cont;
                            case 0x020CA2C0:
                                goto L_020ca2c0_cont;
                        }
                    }
                    else
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA2E8:
                                goto L_020ca2e8_cont;
                            case 0x020CA32A:
                                goto L_020ca32a_cont;
                        }
                    }
                }
                else
                {
                    if (returnTarget <= 0x020CA354)
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA346:
                                goto L_020ca346_cont;
                            case 0x020CA354:
                                goto L_020ca354_cont;
                        }
                    }
                    else
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA35A:
                                goto L_020ca35a_cont;
                            case 0x020CA36A:
                                goto L_020ca36a_cont;
                        }
                    }
                }
            }
            else
            {
                if (returnTarget <= 0x020CA3C2)
                {
                    if (returnTarget <= 0x020CA37E)
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA37C:
                                goto L_020ca37c_cont;
                            case 0x020CA37E:
                                goto L_020ca37e_cont;
                        }
                    }
                    else
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA3A2:
                                goto L_020ca3a2_cont;
                            case 0x020CA3C2:
                                goto L_020ca3c2_cont;
                        }
                    }
                }
                else
                {
                    if (returnTarget <= 0x020CA406)
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA3FE:
                                goto L_020ca3fe_cont;
                            case 0x020CA400:
                                goto L_020ca400_cont;
                            case 0x020CA402:
                                goto L_020ca402_cont;
                            case 0x020CA406:
                                goto L_020ca406_cont;
                        }
                    }
                    else
                    {
                        switch (returnTarget)
                        {
                            case 0x020CA408:
                                goto L_020ca408_cont;
                            case 0x020CA436:
                                goto L_020ca436_cont;
                            case 0x020CA450:
                                goto L_020ca450_cont;
                        }
                    }
                }
            }
            // 0x020CA272 + 0x236 = 0x020CA4A8. Unsigned subtraction wraps addresses below
            // 0x020CA272 to large values, so a single compare catches every address inside that
            // span that was not matched above. For example, 0x020CA300 gives 0x8E < 0x236, which
            // throws JumpError.
            if ((returnPc & ~1u) - 0x020CA272u < 0x236u)
            {
                throw Recomp.JumpError("FUN_020CA270", 0x020CA454, returnPc);
            }
            // Addresses outside this method go through IndirectJump with the popped pc. TailJump
            // then receives the current R14 and the caller's return address from entry.
            uint originalReentry = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, originalReentry, originalReentryThumb);
        // Both the ordinary return and the path after TailJump end here. CPSR bit 5, the Thumb
        // state bit, is set from bit 0 of the popped pc, and the other CPSR bits are kept.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 0x1u) << 5), 0xFF);
        }
    }
}
