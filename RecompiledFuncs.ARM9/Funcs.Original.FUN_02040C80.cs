/*
 * Runs one ARM9 Thumb routine against the emulated machine state in RecompContext, charging each
 * block's time to NTRModern.ARM9.Scheduler.Cycles and servicing due events at the entry and at
 * each loop head. It saves R4–R7 and LR, builds a 36-byte local frame, and makes a fixed series of
 * setup calls on offsets from the pointer stored at 0x219E1EC. It then searches a 12-by-5 grid of
 * 20-byte records at the first argument for one whose byte 1 equals the third argument. A main
 * loop writes progress values into the pointed-to block and calls FUN_020249A8 on each pass,
 * handling one record every sixteenth pass until a record check fails or the row limit in R7 is
 * passed. It ends with 32 more FUN_020249A8 calls, two closing calls, and a pop whose target
 * selects an ordinary return, a jump inside the method or a tail jump. Every call site can be left
 * early while Recomp is unwinding and re-entered through the pending-resume list at the top.
 */
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in ctx. R0 is the base of the record grid and is kept at sp+4. R1 is
        /// passed to FUN_020185E8 and compared with 5, and is kept at sp+8. R2 is the key compared
        /// with record bytes; it is kept in R4, and 0xFFFFFFFF skips the key checks. R13 must leave
        /// 56 writable bytes below it, and R14 holds the caller's return address.
        /// </summary>
        public static void FUN_02040C80(LibRecomp.RecompContext ctx)
        {
            // 33819776 is 0x2040C80, this routine's own address, written in decimal.
            LibRecomp.ARM9.Recomp.NoteEntry(33819776u);
            // Holds the caller's return address with bit 0, the Thumb flag, cleared. The epilogue
            // compares the popped target with it to tell an ordinary return from any other jump.
            uint process_mode = (ctx.R14 & 4294967294u);
            // On resume, the first address that TakePendingResume accepts jumps straight to the
            // label after the matching call, skipping the prologue. The frame and registers must
            // therefore already be in ctx as they were when that call was left. Only the return
            // points of calls are listed here.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CA2u)) goto L_2040CA2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CAEu)) goto L_2040CAE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CBEu)) goto L_2040CBE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CCEu)) goto L_2040CCE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CDEu)) goto L_2040CDE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CECu)) goto L_2040CEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CF4u)) goto L_2040CF4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040CFAu)) goto L_2040CFA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D02u)) goto L_2040D02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D0Eu)) goto L_2040D0E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D1Au)) goto L_2040D1A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D2Au)) goto L_2040D2A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D42u)) goto L_2040D42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D44u)) goto L_2040D44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D4Au)) goto L_2040D4A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D4Eu)) goto L_2040D4E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D58u)) goto L_2040D58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D66u)) goto L_2040D66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040D8Cu)) goto L_2040D8C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040DD0u)) goto L_2040DD0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040DE2u)) goto L_2040DE2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E00u)) goto L_2040E00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E0Eu)) goto L_2040E0E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E1Au)) goto L_2040E1A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E30u)) goto L_2040E30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E34u)) goto L_2040E34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E36u)) goto L_2040E36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E38u)) goto L_2040E38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E3Cu)) goto L_2040E3C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E46u)) goto L_2040E46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E4Eu)) goto L_2040E4E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2040E56u)) goto L_2040E56;
            }
            // Each block's cost is charged before its work. At the entry and at each loop head,
            // NoteBlock and the NextEvent check run, so pending events are serviced with ctx
            // holding the state for that block address.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040C80u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CA0u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2040C80u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2040C80u);
            // Emulates PUSH {R4-R7, LR}. The five registers are written upward from SP-20, so R4
            // lands lowest and LR at SP-4, which is the order the epilogue reads them back.
            uint ptr_or_rom_pointer = ctx.R13;
            uint store_base = (ptr_or_rom_pointer - 20u);
            NTRModern.ARM9.Memory.Write32(store_base, ctx.R4);
            NTRModern.ARM9.Memory.Write32((store_base + 4u), ctx.R5);
            NTRModern.ARM9.Memory.Write32((store_base + 8u), ctx.R6);
            NTRModern.ARM9.Memory.Write32((store_base + 12u), ctx.R7);
            NTRModern.ARM9.Memory.Write32((store_base + 16u), ctx.R14);
            // Takes off a timing adjustment for the five sequential word stores, after the stores
            // were charged one by one.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(store_base, 5, true);
            // SP drops by 20 for the saved registers and then by 36 for locals, measured from the
            // final SP. +0 holds the stack argument for FUN_020CCAA0, +4 and +8 the incoming R0
            // and R1, and +12 a record pointer. +16 holds a saved call result, +20 a countdown,
            // +24 a limit value, and +28 and +32 two field offsets.
            ctx.R13 = (ptr_or_rom_pointer - 20u);
            ctx.R13 = (ctx.R13 - 36u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E5Cu);
            // R7 holds the address 0x219E1EC until the row limit replaces it. The word stored
            // there is read again before each use. The reloads after calls depend on the callees
            // leaving R7 unchanged.
            ctx.R7 = 0x219E1ECu;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 4u), ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 8u), ctx.R1);
            // 15 goes to sp+20 as the countdown that paces the main loop. It is also shifted left
            // by 5 to give 480, the offset added to the pointer from 0x219E1EC for the first pair
            // of setup calls.
            ctx.R0 = 15u;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 20u), ctx.R0);
            ctx.R4 = ctx.R2;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            ctx.R0 = (ctx.R0 << 5);
            // This is ADDS R0, R1, R0. C is set when the unsigned sum wraps below its first
            // operand. V is set when both operands share a sign that the sum lacks. The later
            // flag-setting adds use the same pattern.
            uint val1 = ctx.R1;
            uint val2 = ctx.R0;
            uint sum = (val1 + val2);
            ctx.C = sum < val1;
            ctx.V = ((int)((val1 ^ sum) & (val2 ^ sum)) < 0);
            ctx.R0 = sum;
            ctx.R1 = 1u;
            // R5 starts at 245 and gets 235 added after the call, so the second setup call
            // receives the same offset 480 (245 + 235) without reloading 15.
            ctx.R2 = 245u;
            ctx.R6 = 0u;
            uint tmp = 245u;
            ctx.N = (int)tmp < 0;
            ctx.Z = tmp == 0u;
            ctx.R5 = tmp;
            // The first setup call is FUN_0206BF14(pointer + 480, 1, 245). R14 gets the return
            // address with bit 0 set, marking a Thumb return. PushActiveCall records that address
            // with bit 0 clear.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206BF14u, true);
            ctx.R14 = 0x2040CA3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CA2u);
            FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While Recomp is unwinding, this frame returns at once unless TryResumeAt accepts
            // this call's return address. If it does, execution goes on at the label below as if
            // the call had returned. Every call site below repeats this pattern with its own
            // address.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CA2u)) return;
        L_2040CA2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CA0u, 6, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            ctx.R5 = (ctx.R5 + 235u);
            uint val1_2 = ctx.R0;
            uint val2_2 = ctx.R5;
            uint sum_2 = (val1_2 + val2_2);
            ctx.C = sum_2 < val1_2;
            ctx.V = ((int)((val1_2 ^ sum_2) & (val2_2 ^ sum_2)) < 0);
            ctx.R0 = sum_2;
            uint tmp_2 = 1u;
            ctx.N = (int)tmp_2 < 0;
            ctx.Z = tmp_2 == 0u;
            ctx.R1 = tmp_2;
            // FUN_0206A638(pointer + 480, 1) follows on the same offset the previous call used.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638u, true);
            ctx.R14 = 0x2040CAFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CAEu);
            FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CAEu)) return;
        L_2040CAE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CA0u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E60u);
            // Sets bit 0 of the byte at 0x21324D0 + 4 by read-modify-write, keeping its other
            // bits. R5 keeps 0x21324D0 so the later bit-2 update of the same byte can reuse it.
            ctx.R5 = 0x21324D0u;
            ctx.R0 = 1u;
            ctx.R1 = NTRModern.ARM9.Memory.Read8((ctx.R5 + 4u));
            ctx.R0 = (ctx.R0 | ctx.R1);
            NTRModern.ARM9.Memory.Write8((ctx.R5 + 4u), (byte)ctx.R0);
            uint tmp_3 = 0u;
            ctx.N = (int)tmp_3 < 0;
            ctx.Z = tmp_3 == 0u;
            ctx.R0 = tmp_3;
            // After each bit update, FUN_0205C7B4 is called with R0 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = 0x2040CBFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CBEu);
            FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CBEu)) return;
        L_2040CBE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CC0u, 7, true);
            // 9 << 6 = 576. The second setup pair works on pointer + 576, and FUN_0206BF14
            // receives 1 and 139 in R1 and R2.
            ctx.R0 = 9u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            ctx.R0 = (ctx.R0 << 6);
            uint val1_3 = ctx.R1;
            uint val2_3 = ctx.R0;
            uint sum_3 = (val1_3 + val2_3);
            ctx.C = sum_3 < val1_3;
            ctx.V = ((int)((val1_3 ^ sum_3) & (val2_3 ^ sum_3)) < 0);
            ctx.R0 = sum_3;
            ctx.R1 = 1u;
            uint tmp_4 = 139u;
            ctx.N = (int)tmp_4 < 0;
            ctx.Z = tmp_4 == 0u;
            ctx.R2 = tmp_4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206BF14u, true);
            ctx.R14 = 0x2040CCFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CCEu);
            FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CCEu)) return;
        L_2040CCE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CC0u, 8, true);
            // The result of FUN_0206BF14(pointer + 576, 1, 139) is kept at sp+16. Both later
            // FUN_0203E4C4 calls receive it as R2.
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 16u), ctx.R0);
            ctx.R0 = 9u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            ctx.R0 = (ctx.R0 << 6);
            uint val1_4 = ctx.R1;
            uint val2_4 = ctx.R0;
            uint sum_4 = (val1_4 + val2_4);
            ctx.C = sum_4 < val1_4;
            ctx.V = ((int)((val1_4 ^ sum_4) & (val2_4 ^ sum_4)) < 0);
            ctx.R0 = sum_4;
            uint tmp_5 = 1u;
            ctx.N = (int)tmp_5 < 0;
            ctx.Z = tmp_5 == 0u;
            ctx.R1 = tmp_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638u, true);
            ctx.R14 = 0x2040CDFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CDEu);
            FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CDEu)) return;
        L_2040CDE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CC0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CE0u, 6, true);
            // Same read-modify-write as before, now setting bit 2 (value 4) of the byte at
            // 0x21324D0 + 4. This depends on R5 surviving the two calls in between.
            ctx.R1 = NTRModern.ARM9.Memory.Read8((ctx.R5 + 4u));
            ctx.R0 = 4u;
            ctx.R0 = (ctx.R0 | ctx.R1);
            NTRModern.ARM9.Memory.Write8((ctx.R5 + 4u), (byte)ctx.R0);
            uint tmp_6 = 0u;
            ctx.N = (int)tmp_6 < 0;
            ctx.Z = tmp_6 == 0u;
            ctx.R0 = tmp_6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C7B4u, true);
            ctx.R14 = 0x2040CEDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CECu);
            FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CECu)) return;
        L_2040CEC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CE0u, 4, true);
            // Calls FUN_020185E8 with the incoming R1 (from sp+8) and 5. Its R0 result sets R7,
            // the last row the main loop may reach.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 8u));
            uint tmp_7 = 5u;
            ctx.N = (int)tmp_7 < 0;
            ctx.Z = tmp_7 == 0u;
            ctx.R1 = tmp_7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20185E8u, false);
            ctx.R14 = 0x2040CF5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040CF4u);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040CF4u)) return;
        L_2040CF4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CE0u, 2, true);
            // This is SUBS R7, R0, #1 followed by a conditional copy that replaces a negative
            // result with R6, which is 0 here. A return of 3 gives R7 = 2. A return of 0 gives -1,
            // so R7 becomes 0.
            uint tmp_8 = ctx.R0;
            uint tmp_9 = 1u;
            uint tmp_10 = (tmp_8 - tmp_9);
            ctx.N = (int)tmp_10 < 0;
            ctx.C = tmp_8 >= tmp_9;
            ctx.V = (((int)((tmp_8 ^ tmp_9) & (tmp_8 ^ tmp_10)) < 0));
            ctx.R7 = tmp_10;
            if (ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CE0u, 1, true);
                uint tmp_11 = ctx.R6;
                uint tmp_12 = 0u;
                uint tmp_13 = (tmp_11 + tmp_12);
                ctx.C = tmp_13 < tmp_11;
                ctx.V = ((int)((tmp_11 ^ tmp_13) & (tmp_12 ^ tmp_13)) < 0);
                ctx.R7 = tmp_13;
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040CFAu, true);
            }
        L_2040CFA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040CE0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 1, true);
            // Calls FUN_020185E8 again with the same inputs and uses only its R1 result. R7 goes
            // up by one only when that R1 is nonzero and the incoming R1 is above 5 as a signed
            // value.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 8u));
            uint tmp_14 = 5u;
            ctx.N = (int)tmp_14 < 0;
            ctx.Z = tmp_14 == 0u;
            ctx.R1 = tmp_14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20185E8u, false);
            ctx.R14 = 0x2040D03u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040D02u);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040D02u)) return;
        L_2040D02:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 2, true);
            uint tmp_15 = ctx.R1;
            ctx.Z = tmp_15 == 0u;
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 8u));
                uint val1_5 = ctx.R0;
                uint val2_5 = 5u;
                uint dif = (val1_5 - val2_5);
                ctx.N = (int)dif < 0;
                ctx.Z = dif == 0u;
                ctx.V = ((int)((val1_5 ^ val2_5) & (val1_5 ^ dif)) < 0);
                // Z || N != V is the signed 'less than or equal' test, so inputs of 5 or less
                // leave R7 unchanged.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D0Eu, true);
                } else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 1, true);
                    ctx.R7 = (ctx.R7 + 1u);
                }
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D0Eu, true);
            }
        L_2040D0E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 4, true);
            // Sets R5 = 0 and R0 = 0 - 1 = 0xFFFFFFFF. A key of 0xFFFFFFFF skips the search and
            // leaves row R5 = 0 and column R6 = 0. Any other key starts at row 0 through the
            // outer-loop test.
            ctx.R5 = 0u;
            ctx.R0 = (ctx.R5 - 1u);
            uint tmp_16 = (ctx.R4 - ctx.R0);
            ctx.Z = tmp_16 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D4Eu, true);
                goto L_2040D4E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 2, true);
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D4Au, true);
            goto L_2040D4A;
        // Outer search loop over rows R0 = 0..11. Each row starts 100 bytes after the previous one
        // from the base at sp+4; row 3, for example, starts at base + 300. R12 keeps the row start
        // while R1 walks the columns.
        L_2040D1A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D00u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D20u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2040D1Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2040D1Au);
            ctx.R2 = 100u;
            ctx.R3 = ctx.R0;
            uint tmp_17 = (ctx.R2 * ctx.R3);
            ctx.R3 = tmp_17;
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 4u));
            ctx.R1 = 0u;
            ctx.R2 = (ctx.R2 + ctx.R3);
            ctx.R12 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D44u, true);
            goto L_2040D44;
        // Inner loop over columns R1 = 0..4 of 20-byte records, comparing the byte at record + 1
        // with the key in R4. Row 3, column 2 reads base + 300 + 40 + 1 = base + 341. On a match,
        // R5 and R6 take the row and column and the search ends at L_2040D4E.
        L_2040D2A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D20u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2040D2Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2040D2Au);
            ctx.R2 = 20u;
            ctx.R3 = ctx.R1;
            uint tmp_18 = (ctx.R2 * ctx.R3);
            ctx.R3 = tmp_18;
            ctx.R2 = ctx.R12;
            ctx.R3 = (ctx.R2 + ctx.R3);
            ctx.R2 = 1u;
            // The byte is sign-extended, so stored values compare as -128..127. A key of 200 can
            // never match, while a stored 0xFF matches only a key of 0xFFFFFFFF.
            ctx.R2 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8((ctx.R3 + ctx.R2)));
            uint tmp_19 = (ctx.R4 - ctx.R2);
            ctx.Z = tmp_19 == 0u;
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D42u, true);
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D20u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 1, true);
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D4Eu, true);
                goto L_2040D4E;
            }
        L_2040D42:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 1, true);
            ctx.R1 = (ctx.R1 + 1u);
        L_2040D44:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 2, true);
            // N != V after subtracting 5 is the signed 'less than' test, so columns 0 through 4
            // are tried. At R1 = 5 the row is finished and R0 advances.
            uint tmp_20 = ctx.R1;
            uint tmp_21 = 5u;
            uint tmp_22 = (tmp_20 - tmp_21);
            ctx.N = (int)tmp_22 < 0;
            ctx.V = ((int)((tmp_20 ^ tmp_21) & (tmp_20 ^ tmp_22)) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D2Au, true);
                goto L_2040D2A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 1, true);
            ctx.R0 = (ctx.R0 + 1u);
        L_2040D4A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 2, true);
            // Signed R0 < 12 keeps the outer loop going. After row 11 with no match, control falls
            // into L_2040D4E with R5 and R6 still 0, the same start a key of 0xFFFFFFFF gets.
            uint tmp_23 = ctx.R0;
            uint tmp_24 = 12u;
            uint tmp_25 = (tmp_23 - tmp_24);
            ctx.N = (int)tmp_25 < 0;
            ctx.V = ((int)((tmp_23 ^ tmp_24) & (tmp_23 ^ tmp_25)) < 0);
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D1Au, true);
                goto L_2040D1A;
            }
        L_2040D4E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 5, true);
            // Calls FUN_0203E4C4(base from sp+4, start row R5, saved result from sp+16). The ADDS
            // of 0 only copies R5 into R1 and sets flags from it.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 4u));
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 16u));
            uint tmp_26 = ctx.R5;
            uint tmp_27 = 0u;
            uint tmp_28 = (tmp_26 + tmp_27);
            ctx.N = (int)tmp_28 < 0;
            ctx.Z = tmp_28 == 0u;
            ctx.C = tmp_28 < tmp_26;
            ctx.V = ((int)((tmp_26 ^ tmp_28) & (tmp_27 ^ tmp_28)) < 0);
            ctx.R1 = tmp_28;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203E4C4u, true);
            ctx.R14 = 0x2040D59u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040D58u);
            FUN_0203E4C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040D58u)) return;
        L_2040D58:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D60u, 3, true);
            // The FUN_0203E4C4 result is stored at offset 38 << 4 = 608 in the block whose address
            // is read from 0x219E1EC. FUN_020249A8 is called next.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E5Cu);
            ctx.R1 = 0x219E1ECu;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R1 = 38u;
            uint shifted = (ctx.R1 << 4);
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            // C takes the last bit shifted out by LSL #4. That is bit 28 of the unshifted value,
            // and 268435456 = 0x10000000.
            ctx.C = (ctx.R1 & 268435456u) != 0u;
            ctx.R1 = shifted;
            NTRModern.ARM9.Memory.Write32((ctx.R2 + ctx.R1), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x2040D67u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040D66u);
            FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040D66u)) return;
        L_2040D66:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D60u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D80u, 6, true);
            // Builds the pointer kept at sp+12 as 0x21A1B8C + R4 * 598, where 598 = 608 - 10. A
            // key of 2 gives 0x21A1B8C + 1196. A key of 0xFFFFFFFF wraps in 32-bit arithmetic to
            // 0x21A1B8C - 598.
            ctx.R0 = 38u;
            ctx.R0 = (ctx.R0 << 4);
            ctx.R0 = (ctx.R0 - 10u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E64u);
            ctx.R1 = 0x21A1B8Cu;
            uint product = (ctx.R4 * ctx.R0);
            ctx.R0 = product;
            ctx.R0 = (ctx.R1 + ctx.R0);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 12u), ctx.R0);
            // sp+24 holds R7 + 1, which each main-loop pass writes into the shared block.
            ctx.R0 = (ctx.R7 + 1u);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 24u), ctx.R0);
            // Both field offsets start as 608 and are overwritten at once. sp+32 ends as 608 - 88
            // = 520 and sp+28 as 608 - 84 = 524.
            ctx.R0 = 38u;
            ctx.R0 = (ctx.R0 << 4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 32u), ctx.R0);
            ctx.R0 = (ctx.R0 - 88u);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 32u), ctx.R0);
            ctx.R0 = 38u;
            ctx.R0 = (ctx.R0 << 4);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 28u), ctx.R0);
            ctx.R0 = (ctx.R0 - 84u);
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 28u), ctx.R0);
        // Main loop. Each pass reads the block address from 0x219E1EC again, writes row R5 + 1 at
        // offset 520 and R7 + 1 at offset 524, then decrements the countdown at sp+20. While the
        // count stays non-negative, the pass only calls FUN_020249A8 and loops. With the counter
        // re-armed to 15, a record is handled every sixteenth pass, when the count drops from 0 to
        // -1.
        L_2040D8C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040D80u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DA0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2040D8Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2040D8Cu);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E5Cu);
            ctx.R1 = 0x219E1ECu;
            ctx.R0 = (ctx.R5 + 1u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 32u));
            NTRModern.ARM9.Memory.Write32((ctx.R2 + ctx.R1), ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E5Cu);
            ctx.R0 = 0x219E1ECu;
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 24u));
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 28u));
            NTRModern.ARM9.Memory.Write32((ctx.R2 + ctx.R0), ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 20u));
            uint tmp_39 = ctx.R0;
            uint tmp_40 = 1u;
            uint tmp_41 = (tmp_39 - tmp_40);
            ctx.N = (int)tmp_41 < 0;
            ctx.Z = tmp_41 == 0u;
            ctx.C = tmp_39 >= tmp_40;
            ctx.V = ((int)((tmp_39 ^ tmp_40) & (tmp_39 ^ tmp_41)) < 0);
            ctx.R0 = tmp_41;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 20u), ctx.R0);
            // This is BPL: the jump is taken while the decremented count is 0 or more.
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E30u, true);
                goto L_2040E30;
            }
            // Finds the current record at base + 100 * R5 + 20 * R6 and keeps it in R1; row 1,
            // column 3 gives base + 160. It reads the record's unsigned byte 0. A zero there ends
            // the main loop through L_2040E36.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DA0u, 12, true);
            ctx.R0 = 100u;
            ctx.R1 = ctx.R5;
            uint tmp_42 = (ctx.R0 * ctx.R1);
            ctx.R1 = tmp_42;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 4u));
            ctx.R2 = ctx.R6;
            ctx.R0 = (ctx.R0 + ctx.R1);
            ctx.R1 = 20u;
            uint tmp_43 = (ctx.R1 * ctx.R2);
            ctx.R2 = tmp_43;
            ctx.R1 = (ctx.R0 + ctx.R2);
            ctx.R0 = NTRModern.ARM9.Memory.Read8((ctx.R0 + ctx.R2));
            uint tmp_44 = ctx.R0;
            uint tmp_45 = 0u;
            uint tmp_46 = (tmp_44 - tmp_45);
            ctx.Z = tmp_46 == 0u;
            ctx.C = tmp_44 >= tmp_45;
            ctx.V = ((int)((tmp_44 ^ tmp_45) & (tmp_44 ^ tmp_46)) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E36u, true);
                goto L_2040E36;
            }
            // A key of 0xFFFFFFFF (~0) skips the byte 2 check. For any other key, a signed byte 2
            // that differs from the key also ends the main loop.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DC0u, 4, true);
            ctx.R0 = 0u;
            ctx.R0 = ~(ctx.R0);
            uint tmp_47 = (ctx.R4 - ctx.R0);
            ctx.Z = tmp_47 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040DD0u, true);
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DC0u, 4, true);
                ctx.R0 = 2u;
                ctx.R0 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8((ctx.R1 + ctx.R0)));
                uint tmp_48 = ctx.R4;
                uint tmp_49 = ctx.R0;
                uint tmp_50 = (tmp_48 - tmp_49);
                ctx.Z = tmp_50 == 0u;
                ctx.C = tmp_48 >= tmp_49;
                ctx.V = ((int)((tmp_48 ^ tmp_49) & (tmp_48 ^ tmp_50)) < 0);
                if (!(ctx.Z))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E36u, true);
                    goto L_2040E36;
                }
            }
        // A record is being handled. The countdown is re-armed to 15 and the key is compared with
        // 15 - 16 = -1. For a key of 0xFFFFFFFF, only the record's byte 10 is set to 1, and R0 = 0
        // becomes the stack argument.
        L_2040DD0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DC0u, 5, true);
            ctx.R0 = 15u;
            NTRModern.ARM9.Memory.Write32((ctx.R13 + 20u), ctx.R0);
            ctx.R0 = (ctx.R0 - 16u);
            uint tmp_51 = ctx.R4;
            uint tmp_52 = ctx.R0;
            uint tmp_53 = (tmp_51 - tmp_52);
            ctx.Z = tmp_53 == 0u;
            ctx.C = tmp_51 >= tmp_52;
            ctx.V = ((int)((tmp_51 ^ tmp_52) & (tmp_51 ^ tmp_53)) < 0);
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040DE2u, true);
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DE0u, 1, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write8((ctx.R1 + 10u), (byte)ctx.R0);
                ctx.R0 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E00u, true);
                goto L_2040E00;
            }
        // For other keys, byte 2 is read again. If it differs from the key, the FUN_020CCAA0 call
        // is skipped and control goes to L_2040E0E. If equal, byte 10 is set to 1 and the signed
        // halfword at record + 4 picks a 20-byte element from the sp+12 pointer, whose byte 26 is
        // cleared. A halfword of 3 clears the byte at that pointer + 60 + 26.
        L_2040DE2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DE0u, 4, true);
            ctx.R0 = 2u;
            ctx.R0 = (uint)((sbyte)NTRModern.ARM9.Memory.Read8((ctx.R1 + ctx.R0)));
            uint tmp_56 = (ctx.R4 - ctx.R0);
            ctx.Z = tmp_56 == 0u;
            if (!(ctx.Z))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E0Eu, true);
                goto L_2040E0E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040DE0u, 11, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write8((ctx.R1 + 10u), (byte)ctx.R0);
            ctx.R0 = 4u;
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword((ctx.R1 + ctx.R0));
            ctx.R0 = 20u;
            ctx.R2 = ctx.R1;
            uint tmp_57 = (ctx.R0 * ctx.R2);
            ctx.R2 = tmp_57;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 12u));
            uint val1_6 = ctx.R0;
            uint val2_6 = ctx.R2;
            uint sum_5 = (val1_6 + val2_6);
            ctx.C = sum_5 < val1_6;
            ctx.V = ((int)((val1_6 ^ sum_5) & (val2_6 ^ sum_5)) < 0);
            ctx.R1 = sum_5;
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write8((ctx.R1 + 26u), (byte)ctx.R0);
        L_2040E00:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E00u, 7, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 67u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint tmp_59 = 16u;
            ctx.N = (int)tmp_59 < 0;
            ctx.Z = tmp_59 == 0u;
            ctx.R3 = tmp_59;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20CCAA0u, true);
            ctx.R14 = 0x2040E0Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040E0Eu);
            FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040E0Eu)) return;
        L_2040E0E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E00u, 6, true);
            // R6 moves to the next column before the call. R1 still carries row R5, so
            // FUN_0203E4C4 gets (base, R5, saved result) just as in the first call.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 4u));
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R13 + 16u));
            ctx.R1 = ctx.R5;
            uint tmp_60 = ctx.R6;
            uint tmp_61 = 1u;
            uint tmp_62 = (tmp_60 + tmp_61);
            ctx.N = (int)tmp_62 < 0;
            ctx.Z = tmp_62 == 0u;
            ctx.C = tmp_62 < tmp_60;
            ctx.V = ((int)((tmp_60 ^ tmp_62) & (tmp_61 ^ tmp_62)) < 0);
            ctx.R6 = tmp_62;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203E4C4u, true);
            ctx.R14 = 0x2040E1Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040E1Au);
            FUN_0203E4C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040E1Au)) return;
        L_2040E1A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E00u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2040E5Cu);
            ctx.R1 = 0x219E1ECu;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R1 = 38u;
            ctx.R1 = (ctx.R1 << 4);
            NTRModern.ARM9.Memory.Write32((ctx.R2 + ctx.R1), ctx.R0);
            uint tmp_63 = ctx.R6;
            uint tmp_64 = 4u;
            uint tmp_65 = (tmp_63 - tmp_64);
            ctx.N = (int)tmp_65 < 0;
            ctx.Z = tmp_65 == 0u;
            ctx.C = tmp_63 >= tmp_64;
            ctx.V = ((int)((tmp_63 ^ tmp_64) & (tmp_63 ^ tmp_65)) < 0);
            // Z || N != V means R6 <= 4 signed, which keeps the current row.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E30u, true);
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 4, true);
                ctx.R5 = (ctx.R5 + 1u);
                ctx.R6 = 0u;
                uint tmp_66 = ctx.R5;
                uint tmp_67 = ctx.R7;
                uint tmp_68 = (tmp_66 - tmp_67);
                ctx.N = (int)tmp_68 < 0;
                ctx.Z = tmp_68 == 0u;
                ctx.C = tmp_66 >= tmp_67;
                ctx.V = ((int)((tmp_66 ^ tmp_67) & (tmp_66 ^ tmp_68)) < 0);
                if (!(ctx.Z) && ((ctx.N == ctx.V)))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E36u, true);
                    goto L_2040E36;
                }
            }
        // Shared tail of each main-loop pass: FUN_020249A8 is called and control returns to
        // L_2040D8C.
        L_2040E30:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x2040E35u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040E34u);
            FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040E34u)) return;
        L_2040E34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040D8Cu, true);
            goto L_2040D8C;
        // Exit sequence. R4 becomes a counter, which is possible because the key is no longer read
        // after this point.
        L_2040E36:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 1, true);
            uint tmp_69 = 0u;
            ctx.N = (int)tmp_69 < 0;
            ctx.Z = tmp_69 == 0u;
            ctx.R4 = tmp_69;
        L_2040E38:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2040E38u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2040E38u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20249A8u, true);
            ctx.R14 = 0x2040E3Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040E3Cu);
            FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040E3Cu)) return;
        L_2040E3C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E20u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E40u, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R4 = (ctx.R4 + 1u);
            uint val1_7 = ctx.R0;
            uint val2_7 = 30u;
            uint dif_2 = (val1_7 - val2_7);
            ctx.N = (int)dif_2 < 0;
            ctx.Z = dif_2 == 0u;
            ctx.C = val1_7 >= val2_7;
            ctx.V = ((int)((val1_7 ^ val2_7) & (val1_7 ^ dif_2)) < 0);
            // !Z && N == V is the signed 'greater than' test.
            if (!(ctx.Z) && ((ctx.N == ctx.V)))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E46u, true);
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E40u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2040E38u, true);
                goto L_2040E38;
            }
        L_2040E46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E40u, 4, true);
            ctx.R0 = 102u;
            uint tmp_70 = 0u;
            ctx.N = (int)tmp_70 < 0;
            ctx.Z = tmp_70 == 0u;
            ctx.R1 = tmp_70;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20CCB94u, true);
            ctx.R14 = 0x2040E4Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040E4Eu);
            FUN_020CCB94(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040E4Eu)) return;
        L_2040E4E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E40u, 4, true);
            ctx.R0 = 1u;
            uint val1_8 = ctx.R0;
            uint val2_8 = 2u;
            uint dif_3 = (val1_8 - val2_8);
            ctx.N = (int)dif_3 < 0;
            ctx.Z = dif_3 == 0u;
            ctx.C = val1_8 >= val2_8;
            ctx.V = ((int)((val1_8 ^ val2_8) & (val1_8 ^ dif_3)) < 0);
            ctx.R1 = dif_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203E43Cu, true);
            ctx.R14 = 0x2040E57u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2040E56u);
            FUN_0203E43C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2040E56u)) return;
        L_2040E56:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2040E40u, 2, true) + 1L;
            // Emulates POP {R4-R7, PC} after dropping the 36-byte frame. R4–R7 are restored from
            // the words the prologue stored, the fifth word becomes the jump target, and SP ends
            // where it was on entry.
            ctx.R13 = (ctx.R13 + 36u);
            uint stack_top = ctx.R13;
            uint addr = stack_top;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
            ctx.R5 = NTRModern.ARM9.Memory.Read32((addr + 4u));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((addr + 8u));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((addr + 12u));
            uint value = NTRModern.ARM9.Memory.Read32((addr + 16u));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 5, false);
            ctx.R13 = (stack_top + 20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, (value & 1u) != 0u);
            // 4294967294 is 0xFFFFFFFE. A target equal to process_mode is an ordinary return to
            // the caller; any other target is handled as a jump.
            if ((value & 4294967294u) != process_mode)
            {
                // A target that matches one of these labels carries on inside this method, with
                // R4–R7 and SP as just popped.
                switch ((value & 4294967294u))
                {
                    case 0x2040CFAu: goto L_2040CFA;
                    case 0x2040D0Eu: goto L_2040D0E;
                    case 0x2040D1Au: goto L_2040D1A;
                    case 0x2040D2Au: goto L_2040D2A;
                    case 0x2040D42u: goto L_2040D42;
                    case 0x2040D44u: goto L_2040D44;
                    case 0x2040D4Au: goto L_2040D4A;
                    case 0x2040D4Eu: goto L_2040D4E;
                    case 0x2040D8Cu: goto L_2040D8C;
                    case 0x2040DD0u: goto L_2040DD0;
                    case 0x2040DE2u: goto L_2040DE2;
                    case 0x2040E00u: goto L_2040E00;
                    case 0x2040E0Eu: goto L_2040E0E;
                    case 0x2040E30u: goto L_2040E30;
                    case 0x2040E36u: goto L_2040E36;
                    case 0x2040E38u: goto L_2040E38;
                    case 0x2040E46u: goto L_2040E46;
                }

                // One unsigned compare checks 0x2040C82 <= target < 0x2040E68, because targets
                // below 0x2040C82 wrap to large values and fail. A target in that range with no
                // label above, such as 0x2040D00 (offset 0x7E), raises JumpError instead.
                if ((uint)((value & 4294967294u) - 0x2040C82u) < 0x1E6u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02040C80", 0x2040E58u, value);
                }

                // A target outside the method goes to IndirectJump. TailJump then receives the R14
                // value read before that call, together with process_mode.
                uint tailCallTempReg = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailCallTempReg, process_mode);
            }

            // On a normal return, CPSR bit 5 (Thumb state) takes bit 0 of the popped return
            // address. 4294967263 is 0xFFFFFFDF, the mask that clears that bit.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((((value & 1u)) << 5))), 255);
            // On this path, R0 still holds what FUN_0203E43C left in it, since nothing after that
            // call writes R0.
            return;
        }
    }
}
