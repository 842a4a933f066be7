/*
 * Runs five ARM9 Thumb routines against a shared RecompContext. Registers live in ctx, the
 * emulated stack and memory in NTRModern.ARM9.Memory, and the cycle count in
 * NTRModern.ARM9.Scheduler. Each method charges fetch cycles per block, pushes callee-saved
 * registers below R13, does its work in ctx registers, then pops the saved return address to
 * decide where control goes. Calls to other routines sit between PushActiveCall and PopActiveCall.
 * Each call is followed by a label that a pending resume can jump to, so a re-entered method skips
 * the prologue and continues after the call it left. FUN_02007D6C stores the addresses of
 * FUN_02007D38 and FUN_02007D50 as defaults and passes 0x020E21C8 on; the last two routines test a
 * word against that same constant.
 */
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ARM9 0x02007D38 (-> FUN_02007F30 -> FUN_01FF9A60); returns 0.
        /// </summary>
        public static void FUN_02007D38(LibRecomp.RecompContext ctx)
        {
            // Records entry at 0x02007D38 before the resume check, so the entry is noted on fresh
            // calls and on resumes alike.
            Recomp.NoteEntry(33586488u);
            // The expected return address is the caller's R14 with the Thumb bit cleared. The
            // epilogue compares the popped address with it to choose between a plain return and an
            // indirect jump.
            var __jmpTarget = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 0x02007D44 or 0x02007D4C, the points right after each call,
            // jumps past the prologue. The stack frame is therefore not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33586500u)) goto HdrLabel33586500;
                if (Recomp.TakePendingResume(33586508u)) goto HdrLabel33586508;
            }

            // Fetch cycles for the block are charged before it runs. HandleEvents runs once Cycles
            // reaches NextEvent, so scheduled events are serviced at block entry.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586464u, 4, true) + CPUTiming.FetchCycles(33586496u, 2, true);
            Recomp.NoteBlock(ctx, 33586488u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33586488u);
            uint sp = ctx.R13;
            uint dstAdjSp;
            // Pushes R3, R4, R5 and R14 in ascending register order, from sp-16 up to sp-4. The
            // epilogue reads them back from the same offsets. Example: with R13 = 0x02FFF000 the
            // saved R14 lands at 0x02FFEFFC.
            dstAdjSp = sp - 0x10u;
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 12u, ctx.R14);
            // SequentialSaving applies a sequential-access adjustment to the count for the four
            // consecutive stores.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(dstAdjSp, 4, true);
            sp -= 0x10u;
            ctx.R13 = sp;
            // The incoming R1 and R3 are parked in R5 and R4, both saved above, so they can be
            // passed to FUN_01FF9A60 after the first call.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R3;
            var r2 = ctx.R2;
            // Copying R2 into R1 as an add of zero sets flags. N and Z follow the value, while C
            // (r1 < r2) and V (r2 ^ r1 is 0) always come out false. Example: R2 = 0x80000000 gives
            // N = 1, Z = 0, C = 0, V = 0.
            var r1 = r2 + 0u;
            ctx.N = (r1 >> 31) != 0;
            ctx.Z = r1 == 0u;
            ctx.C = r1 < r2;
            ctx.V = (((r2 ^ r1) & (0u ^ r1)) >> 31) != 0;
            ctx.R1 = r1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586992u, true);
            // R14 gets 0x02007D45, the address after the call with bit 0 set for Thumb.
            // PushActiveCall takes the same address without that bit.
            ctx.R14 = 33586501u;
            Recomp.PushActiveCall(33586500u);
            FUN_02007F30(ctx);
            Recomp.PopActiveCall();
            // During an unwind that does not resume here, the method returns at once and skips the
            // rest of the body and the epilogue.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586500u)) return;
            }
            HdrLabel33586500: ;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586496u, 4, true);
            // FUN_01FF9A60 gets R0 straight from FUN_02007F30's result, the saved original R1 in
            // R1, and the original R3 in R2.
            ctx.R1 = ctx.R5;
            var r4_2 = ctx.R4;
            var r2_2 = r4_2 + 0u;
            ctx.N = (r2_2 >> 31) != 0;
            ctx.Z = r2_2 == 0u;
            ctx.C = r2_2 < r4_2;
            ctx.V = (((r4_2 ^ r2_2) & (0u ^ r2_2)) >> 31) != 0;
            ctx.R2 = r2_2;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 33586509u;
            Recomp.PushActiveCall(33586508u);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586508u)) return;
            }
            HdrLabel33586508: ;

            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33586496u, 2, true);
            // Returns 0 through a flag-setting move, which leaves N = 0 and Z = 1.
            var r0_3 = 0u;
            ctx.N = (r0_3 >> 31) != 0;
            ctx.Z = r0_3 == 0u;
            ctx.R0 = r0_3;
            var hlt__roundTrip85 = ctx.R13;
            var hlt__n1roundTrip85 = hlt__roundTrip85;
            // Restores R3, R4 and R5 and reads the return address from the fourth word. R13 then
            // goes back up by 16 to its value at entry.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip85);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip85 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip85 + 8u);
            var retAddr = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip85 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(hlt__n1roundTrip85, 4, false);
            ctx.R13 = hlt__roundTrip85 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            // A popped address that differs from the caller's R14 is checked further. One inside
            // this routine's own body, 0x02007D3A to 0x02007D4E, throws JumpError. Any other goes
            // through IndirectJump, then TailJump with the R14 current at that point and the
            // expected return.
            if ((retAddr & ~1u) != __jmpTarget)
            {
                if ((retAddr & ~1u) >= 0x02007D3Au && (retAddr & ~1u) <= 0x02007D4Eu) throw Recomp.JumpError("FUN_02007D38", 33586510u, retAddr);
                var __rv = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, __rv, __jmpTarget);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the current the return address.
            // All other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((retAddr & 1u) << 5), 255);
        }

        /// <summary>
        /// ARM9 0x02007D50 (-> FUN_02007F30 -> FUN_01FF9A60); returns 0.
        /// </summary>
        public static void FUN_02007D50(LibRecomp.RecompContext ctx)
        {
            // Frame, cycle and return handling match FUN_02007D38. Only the argument order for
            // FUN_01FF9A60 differs.
            Recomp.NoteEntry(33586512u);
            var __jmpTarget = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // The resume points are 0x02007D5C and 0x02007D66, the instructions after each
                // call.
                if (Recomp.TakePendingResume(33586524u)) goto HdrLabel33586524;
                if (Recomp.TakePendingResume(33586534u)) goto HdrLabel33586534;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586496u, 6, true);
            Recomp.NoteBlock(ctx, 33586512u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33586512u);
            uint sp = ctx.R13;
            uint dstAdjSp;
            // Pushes the same four-word frame as FUN_02007D38: R3, R4, R5, then R14 at the highest
            // address.
            dstAdjSp = sp - 0x10u;
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(dstAdjSp, 4, true);
            sp -= 0x10u;
            ctx.R13 = sp;
            // The incoming R1 and R3 are kept in the saved registers R5 and R4 for the second
            // call.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R3;
            var r2 = ctx.R2;
            // The add of zero clears C and V and sets N and Z from the incoming R2.
            var r1 = r2 + 0u;
            ctx.N = (r1 >> 31) != 0;
            ctx.Z = r1 == 0u;
            ctx.C = r1 < r2;
            ctx.V = (((r2 ^ r1) & (0u ^ r1)) >> 31) != 0;
            ctx.R1 = r1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586992u, true);
            // Return address 0x02007D5D, with bit 0 set for Thumb.
            ctx.R14 = 33586525u;
            Recomp.PushActiveCall(33586524u);
            FUN_02007F30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586524u)) return;
            }
            HdrLabel33586524: ;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586496u, 2, true) + CPUTiming.FetchCycles(33586528u, 3, true);
            // FUN_02007F30's result moves to R1 and the original R1 (in R5) moves to R0, the
            // reverse of FUN_02007D38. R2 again gets the original R3.
            var r1_2 = ctx.R0;
            ctx.R1 = r1_2;
            ctx.R0 = ctx.R5;
            var r4_2 = ctx.R4;
            var r2_2 = r4_2 + 0u;
            ctx.N = (r2_2 >> 31) != 0;
            ctx.Z = r2_2 == 0u;
            ctx.C = r2_2 < r4_2;
            ctx.V = (((r4_2 ^ r2_2) & (0u ^ r2_2)) >> 31) != 0;
            ctx.R2 = r2_2;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 33586535u;
            Recomp.PushActiveCall(33586534u);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586534u)) return;
            }
            HdrLabel33586534: ;

            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33586528u, 2, true);
            // Returns 0, with N cleared and Z set.
            var r0_3 = 0u;
            ctx.N = (r0_3 >> 31) != 0;
            ctx.Z = r0_3 == 0u;
            ctx.R0 = r0_3;
            var hlt__roundTrip103 = ctx.R13;
            var hlt__n1roundTrip103 = hlt__roundTrip103;
            // Pops the four words pushed at entry and restores R13 to its entry value.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip103);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip103 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip103 + 8u);
            var retAddr = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip103 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(hlt__n1roundTrip103, 4, false);
            ctx.R13 = hlt__roundTrip103 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            // Popped addresses from 0x02007D52 to 0x02007D68, inside this routine, throw. Others
            // that differ from the expected return take the IndirectJump and TailJump path.
            if ((retAddr & ~1u) != __jmpTarget)
            {
                if ((retAddr & ~1u) >= 0x02007D52u && (retAddr & ~1u) <= 0x02007D68u) throw Recomp.JumpError("FUN_02007D50", 33586536u, retAddr);
                var __rv = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, __rv, __jmpTarget);
            }
            // This line is also reached after TailJump comes back, so the Thumb bit follows
            // retAddr on both paths.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((retAddr & 1u) << 5), 255);
        }

        /// <summary>
        /// ARM9 0x02007D6C (-> FUN_02006A88). Fills the block at r0 + 40, defaulting missing callbacks
        /// to FUN_02007D38 and FUN_02007D50.
        /// </summary>
        public static void FUN_02007D6C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33586540u);
            var __jmpTarget = ctx.R14 & 0xFFFFFFFEu;
            // Three resume points: 0x02007D8C and 0x02007D96 are the joins after each default
            // check, and 0x02007DA4 follows the call to FUN_02006A88.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33586572u)) goto HdrLabel33586572;
                if (Recomp.TakePendingResume(33586582u)) goto HdrLabel33586582;
                if (Recomp.TakePendingResume(33586596u)) goto HdrLabel33586596;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586528u, 10, true) + CPUTiming.FetchCycles(33586560u, 5, true);
            Recomp.NoteBlock(ctx, 33586540u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33586540u);
            uint sp = ctx.R13;
            uint dstAdjSp;
            // Pushes only R4 and R14 (8 bytes). After the push, the caller's stack arguments sit
            // at R13 + 8, +12, +16 and +20.
            dstAdjSp = sp - 8u;
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 0u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(dstAdjSp, 2, true);
            sp -= 8u;
            ctx.R13 = sp;
            // R4 becomes R0 + 40 and is the base for every field below. The first store goes
            // through R0 + 40, the same address as R4 + 0.
            ctx.R4 = ctx.R0;
            ctx.R4 = ctx.R4 + 0x28u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 40u, ctx.R1);
            // Layout from R4: +0 = R1; +4 and +20 = R2; +8 = R3; +12 and +24 = first stack
            // argument; +16 = second; +28 = 0; +32 and +36 = third and fourth, or their defaults.
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 12u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 24u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 16u);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R2);
            // A zero third stack argument is replaced by 0x02007D39, FUN_02007D38's address with
            // the Thumb bit set. A nonzero one is stored as given.
            var r1_2 = ctx.R1;
            ctx.Z = r1_2 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586572u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586560u, 1, true);
                // The default branch charges a word read for the constant it loads.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33586600u);
                ctx.R1 = 33586489u;
            }
            // Join point for both branches. R1 now holds the value stored at R4 + 32.
            HdrLabel33586572: ;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586560u, 4, true);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32u, ctx.R1);
            // The fourth stack argument gets the same treatment: zero becomes 0x02007D51,
            // FUN_02007D50's address with the Thumb bit set.
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            var r1_4 = ctx.R1;
            ctx.Z = r1_4 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586582u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586560u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33586604u);
                ctx.R1 = 33586513u;
            }
            HdrLabel33586582: ;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586560u, 5, true) + CPUTiming.FetchCycles(33586592u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33586608u);
            // R2 takes 0x020E21C8, the same constant FUN_02007DB4 and FUN_02007DDC test for. R3 is
            // zeroed before being stored at R4 + 28.
            ctx.R2 = 34480584u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 36u, ctx.R1);
            ctx.R3 = 0u;
            var r4_6 = ctx.R4;
            // FUN_02006A88 is called with R0 as the original pointer, R1 = R4 (the start of the
            // filled block), R2 = 0x020E21C8 and R3 = 0.
            var r1_6 = r4_6 + 0u;
            ctx.N = (r1_6 >> 31) != 0;
            ctx.Z = r1_6 == 0u;
            ctx.C = r1_6 < r4_6;
            ctx.V = (((r4_6 ^ r1_6) & (0u ^ r1_6)) >> 31) != 0;
            ctx.R1 = r1_6;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28u, ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33581704u, true);
            ctx.R14 = 33586597u;
            Recomp.PushActiveCall(33586596u);
            FUN_02006A88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586596u)) return;
            }
            HdrLabel33586596: ;

            // R0 is not written after the call, so this routine returns whatever FUN_02006A88 left
            // in R0.
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33586592u, 1, true);
            var hlt__m0rt141 = ctx.R13;
            var hlt__rt141 = hlt__m0rt141;
            // Pops R4 and the return address from the two-word frame, and R13 goes back up by 8.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(hlt__rt141);
            var retAddr = NTRModern.ARM9.Memory.Read32(hlt__rt141 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(hlt__rt141, 2, false);
            ctx.R13 = hlt__m0rt141 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            // A popped address equal to one of the two join points re-enters the body there. Other
            // addresses from 0x02007D6E to 0x02007DB2 throw JumpError, and the rest take
            // IndirectJump and TailJump.
            if ((retAddr & ~1u) != __jmpTarget)
            {
                switch (retAddr & ~1u)
                {
                    case 33586572u: goto HdrLabel33586572;
                    case 33586582u: goto HdrLabel33586582;
                }
                if ((retAddr & ~1u) >= 0x02007D6Eu && (retAddr & ~1u) <= 0x02007DB2u) throw Recomp.JumpError("FUN_02007D6C", 33586596u, retAddr);
                var __rv = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, __rv, __jmpTarget);
            }
            // Runs after a matching return and after TailJump comes back, so the Thumb bit is set
            // from retAddr on both paths.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((retAddr & 1u) << 5), 255);
        }

        /// <summary>
        /// ARM9 0x02007DB4. Calls FUN_02007BD8 when the word at [[r0 + 8] + 36] equals 0x020E21C8;
        /// returns 1 if that call returned 0, otherwise 0.
        /// </summary>
        public static void FUN_02007DB4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33586612u);
            var __jmpTarget = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // The resume points are 0x02007DCC after the call and 0x02007DD2, the shared
                // epilogue.
                if (Recomp.TakePendingResume(33586636u)) goto HdrLabel33586636;
                if (Recomp.TakePendingResume(33586642u)) goto HdrLabel33586642;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586592u, 6, true) + CPUTiming.FetchCycles(33586624u, 3, true);
            Recomp.NoteBlock(ctx, 33586612u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33586612u);
            uint sp = ctx.R13;
            uint dstAdjSp;
            dstAdjSp = sp - 0x10u;
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(dstAdjSp, 4, true);
            sp -= 0x10u;
            ctx.R13 = sp;
            // The incoming R0 is kept in R5, and the word at R0 + 8 is loaded as a pointer. R1
            // moves to R2 before R1 is overwritten, so it reaches the callee as the third
            // argument.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R2 = ctx.R1;
            ctx.R3 = Loads.Word(ctx.R0 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33586648u);
            ctx.R1 = 34480584u;
            // R4 holds the result and starts at 0, so a failed comparison skips the call and
            // returns 0.
            ctx.R4 = 0u;
            // Only Z is derived from the subtraction, the one flag the branch below reads.
            var r0_1 = ctx.R3 - ctx.R1;
            ctx.Z = r0_1 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586642u, true);
                goto HdrLabel33586642;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586624u, 3, true);
            // On a match R1 gets the original R0, and R0 still holds the pointer loaded from
            // offset 8. FUN_02007BD8 thus receives (that pointer, original R0, original R1).
            var r5 = ctx.R5;
            var r1_1 = r5 + 0u;
            ctx.N = (r1_1 >> 31) != 0;
            ctx.Z = r1_1 == 0u;
            ctx.C = r1_1 < r5;
            ctx.V = (((r5 ^ r1_1) & (0u ^ r1_1)) >> 31) != 0;
            ctx.R1 = r1_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586136u, true);
            ctx.R14 = 33586637u;
            Recomp.PushActiveCall(33586636u);
            FUN_02007BD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586636u)) return;
            }
            HdrLabel33586636: ;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586624u, 2, true);
            // Inverts the callee's result into R4: zero gives 1, any nonzero value leaves 0.
            // Example: a return of 0 yields 1, a return of 7 yields 0.
            var r0_2 = ctx.R0;
            ctx.Z = r0_2 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586642u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586624u, 1, true);
                ctx.R4 = 1u;
            }
            // Shared epilogue, reached after a mismatch, after either result branch, or by resume.
            HdrLabel33586642: ;

            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33586624u, 2, true);
            var r4 = ctx.R4;
            // Copies R4 to R0 with an add of zero. C and V clear, and Z is set when the result is
            // 0.
            var r0_3 = r4 + 0u;
            ctx.N = (r0_3 >> 31) != 0;
            ctx.Z = r0_3 == 0u;
            ctx.C = r0_3 < r4;
            ctx.V = (((r4 ^ r0_3) & (0u ^ r0_3)) >> 31) != 0;
            ctx.R0 = r0_3;
            var hlt__roundTrip157 = ctx.R13;
            var hlt__n1roundTrip157 = hlt__roundTrip157;
            // Pops the four saved words, and R13 returns to its entry value.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip157);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip157 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip157 + 8u);
            var retAddr = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip157 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(hlt__n1roundTrip157, 4, false);
            ctx.R13 = hlt__roundTrip157 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            // A popped address equal to 0x02007DD2 reruns the epilogue from the join. Others from
            // 0x02007DB6 to 0x02007DDA throw, and the rest take IndirectJump and TailJump.
            if ((retAddr & ~1u) != __jmpTarget)
            {
                if ((retAddr & ~1u) == 33586642u) goto HdrLabel33586642;
                if ((retAddr & ~1u) >= 0x02007DB6u && (retAddr & ~1u) <= 0x02007DDAu) throw Recomp.JumpError("FUN_02007DB4", 33586644u, retAddr);
                var __rv = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, __rv, __jmpTarget);
            }
            // Also reached after TailJump returns, so the Thumb bit follows retAddr whichever path
            // was taken.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((retAddr & 1u) << 5), 255);
        }

        /// <summary>
        /// ARM9 0x02007DDC. Same as 0x02007DB4 but calls FUN_02007BE8.
        /// </summary>
        public static void FUN_02007DDC(LibRecomp.RecompContext ctx)
        {
            // Mirrors FUN_02007DB4 step for step. Only the callee FUN_02007BE8, the addresses and
            // the fetch offsets differ, so the two stay matched only if edited together.
            Recomp.NoteEntry(33586652u);
            var __jmpTarget = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // The resume points are 0x02007DF4 after the call and 0x02007DFA at the epilogue
                // join.
                if (Recomp.TakePendingResume(33586676u)) goto HdrLabel33586676;
                if (Recomp.TakePendingResume(33586682u)) goto HdrLabel33586682;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586624u, 2, true) + CPUTiming.FetchCycles(33586656u, 7, true);
            Recomp.NoteBlock(ctx, 33586652u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33586652u);
            uint sp = ctx.R13;
            uint dstAdjSp;
            dstAdjSp = sp - 0x10u;
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(dstAdjSp + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(dstAdjSp, 4, true);
            sp -= 0x10u;
            ctx.R13 = sp;
            // R5 keeps the incoming R0, and R1 is copied to R2 so it becomes the callee's third
            // argument.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R2 = ctx.R1;
            ctx.R3 = Loads.Word(ctx.R0 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33586688u);
            // Compares the word at offset 36 of the block pointed to by [R0 + 8] with 0x020E21C8.
            // R4 = 0 is the result whenever they differ.
            ctx.R1 = 34480584u;
            ctx.R4 = 0u;
            var r0_1 = ctx.R3 - ctx.R1;
            ctx.Z = r0_1 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586682u, true);
                goto HdrLabel33586682;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586656u, 3, true);
            var r5 = ctx.R5;
            // On a match, R1 is the original R0 and R0 is still the loaded pointer when
            // FUN_02007BE8 is called.
            var r1_1 = r5 + 0u;
            ctx.N = (r1_1 >> 31) != 0;
            ctx.Z = r1_1 == 0u;
            ctx.C = r1_1 < r5;
            ctx.V = (((r5 ^ r1_1) & (0u ^ r1_1)) >> 31) != 0;
            ctx.R1 = r1_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586152u, true);
            ctx.R14 = 33586677u;
            Recomp.PushActiveCall(33586676u);
            FUN_02007BE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33586676u)) return;
            }
            HdrLabel33586676: ;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586656u, 2, true);
            // A zero result from FUN_02007BE8 sets R4 to 1. Any other value keeps 0.
            var r0_2 = ctx.R0;
            ctx.Z = r0_2 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33586682u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33586656u, 1, true);
                ctx.R4 = 1u;
            }
            HdrLabel33586682: ;

            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33586656u, 2, true);
            var r4 = ctx.R4;
            // R0 takes R4 as the return value, with flags set from it and C and V cleared.
            var r0_3 = r4 + 0u;
            ctx.N = (r0_3 >> 31) != 0;
            ctx.Z = r0_3 == 0u;
            ctx.C = r0_3 < r4;
            ctx.V = (((r4 ^ r0_3) & (0u ^ r0_3)) >> 31) != 0;
            ctx.R0 = r0_3;
            var hlt__roundTrip170 = ctx.R13;
            var hlt__n1roundTrip170 = hlt__roundTrip170;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip170);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip170 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip170 + 8u);
            var retAddr = NTRModern.ARM9.Memory.Read32(hlt__n1roundTrip170 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(hlt__n1roundTrip170, 4, false);
            ctx.R13 = hlt__roundTrip170 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            // The join 0x02007DFA re-enters the epilogue. Other addresses inside 0x02007DDE to
            // 0x02007E02 throw, and the rest go through IndirectJump then TailJump.
            if ((retAddr & ~1u) != __jmpTarget)
            {
                if ((retAddr & ~1u) == 33586682u) goto HdrLabel33586682;
                if ((retAddr & ~1u) >= 0x02007DDEu && (retAddr & ~1u) <= 0x02007E02u) throw Recomp.JumpError("FUN_02007DDC", 33586684u, retAddr);
                var __rv = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, __rv, __jmpTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((retAddr & 1u) << 5), 255);
        }
    }
}
