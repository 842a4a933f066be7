/*
 * Emulates two Thumb routines of the ARM9 program on a shared RecompContext. Each routine reads
 * and writes the emulated registers, stack and memory, adds fetch and memory costs to the global
 * Cycles counter, and checks scheduler events once at entry. FUN_020D40D4 takes a structure
 * pointer in r0, fills several of its fields through direct calls, three calls through a function
 * table and plain stores, and then returns the same pointer. FUN_020D418C takes a pointer in r0,
 * rewrites its first word with the same constant, conditionally calls a helper on the word at
 * offset 0x18, and returns the pointer. Both can be re-entered at the instruction after any call
 * through the pending-resume checks at entry and the IsUnwinding checks after each call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x020d40d4 (Thumb)
        public static void FUN_020D40D4(RecompContext ctx) {
            // 34422996 is 0x020d40d4, the entry address of this routine.
            NoteEntry(34422996u);
            // Saves the caller's return address with the Thumb bit cleared. The final pop compares
            // against it to tell a normal return from a jump elsewhere.
            uint _r14 = ctx.R14 & 0xFFFFFFFEu;
            // On resume, each address tested below is the instruction right after one of this
            // routine's calls. Its label is placed just after that call, so execution continues as
            // if the callee had returned. For example, 34423004 is 0x020d40dc, the address after
            // the first bl.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423004u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423020u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423034u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423042u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423050u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423056u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423074u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423076u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423098u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423110u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423122u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423142u)) goto L11;
            }
            // 34422976 is 0x020d40c0, the block that holds the entry; fetch cost is charged
            // against that base address.
            Cycles += FetchCycles(34422976u, 4, true);
            NoteBlock(ctx, 34422996u);
            // Scheduler events are only serviced here, at entry. No later check inside the body
            // calls HandleEvents.
            if (Cycles >= NextEvent) HandleEvents(ctx, 34422996u);
            // push {r2, r3, r4, r5, r6, lr}
            {
                // The six registers go to descending addresses so that the saved lr ends up at the
                // highest slot, sp+20. The pop at the end reads the return address back from that
                // slot.
                uint _src = ctx.R13;
                uint _new_sp = _src - 24u;
                Write32(_new_sp, ctx.R2);
                Write32(_new_sp + 4u, ctx.R3);
                Write32(_new_sp + 8u, ctx.R4);
                Write32(_new_sp + 12u, ctx.R5);
                Write32(_new_sp + 16u, ctx.R6);
                Write32(_new_sp + 20u, ctx.R14);
                // The count 6 matches the six words stored. Cycles is reduced by whatever
                // SequentialSaving returns for that run of consecutive accesses.
                Cycles -= SequentialSaving(_new_sp, 6, true);
                ctx.R13 = _src - 24u;
            }
            // adds r4, r0, #0
            {
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                // With an addend of 0 the sum never wraps, so C and V always come out false here.
                // Only N and Z depend on r0. For example, 0xFFFFFFFF + 0 gives N set, Z clear, and
                // C clear because the result is not below _a.
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                // r4 keeps the incoming pointer for the rest of the routine. Later stores use
                // offsets from it, and it becomes the return value.
                ctx.R4 = _r;
            }
            // bl FUN_02025094
            Cycles += JumpCycles(33706132u, true);
            // 34423005 is the return address 0x020d40dc with bit 0 set, marking a Thumb return for
            // the callee.
            ctx.R14 = 34423005u;
            PushActiveCall(34423004u);
            Funcs.FUN_02025094(ctx);
            PopActiveCall();
            // If an unwind is in progress and this return site cannot resume it, the routine
            // returns immediately and lets the unwind continue up the call chain.
            if (IsUnwinding && !TryResumeAt(34423004u)) return;
            L0:
            Cycles += FetchCycles(34422976u, 2, true) + FetchCycles(34423008u, 5, true);
            // ldr r0, [pc, #0x8c] (=#0x21130e8)
            Cycles += ReadWordCycles(34423148u);
            // The literal-pool constant 0x21130e8 is written as the first word of the structure at
            // r4.
            ctx.R0 = 34681064u;
            // ldr r6, [pc, #0x90] (=#0x211303e)
            Cycles += ReadWordCycles(34423152u);
            // r6 defaults to 0x211303e. It is replaced below only when the word tested next is
            // zero, and it is later passed as r2 to the first table call.
            ctx.R6 = 34680894u;
            // str r0, [r4]
            Write32(ctx.R4, ctx.R0);
            // ldr r0, [pc, #0x90] (=#0x227ad78)
            Cycles += ReadWordCycles(34423156u);
            ctx.R0 = 36154744u;
            // ldr r0, [r0, #0x30]
            ctx.R0 = Loads.Word(ctx.R0 + 48u);
            // cmp r0, #0
            {
                uint _a = ctx.R0;
                ctx.Z = (_a == 0u);
            }
            // bne #0x20d40ec
            if (!ctx.Z) {
                Cycles += JumpCycles(34423020u, true);
                goto L1;
            }
            // The zero case falls through to this point and picks the second string-pool constant
            // for r6.
            Cycles += FetchCycles(34423008u, 1, true);
            // ldr r6, [pc, #0x8c] (=#0x211304f)
            Cycles += ReadWordCycles(34423160u);
            ctx.R6 = 34680911u;
            L1:
            Cycles += FetchCycles(34423008u, 7, true);
            // adds r0, r4, #0
            ctx.R0 = ctx.R4;
            // ldr r1, [pc, #0x8c] (=#0x2112a68)
            Cycles += ReadWordCycles(34423164u);
            // r1, r2 and r3 get three fixed constants. Together with r0 = r4 + 0x28 they are the
            // four arguments to FUN_020290D4.
            ctx.R1 = 34679400u;
            // ldr r2, [pc, #0x8c] (=#0x2112abc)
            Cycles += ReadWordCycles(34423168u);
            ctx.R2 = 34679484u;
            // ldr r3, [pc, #0x90] (=#0x2112aa8)
            Cycles += ReadWordCycles(34423172u);
            ctx.R3 = 34679464u;
            // adds r0, #0x28
            {
                uint _a = ctx.R0;
                uint _b = 40u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // bl FUN_020290D4
            Cycles += JumpCycles(33722580u, false);
            ctx.R14 = 34423035u;
            PushActiveCall(34423034u);
            Funcs.FUN_020290D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423034u)) return;
            L2:
            Cycles += FetchCycles(34423008u, 3, true) + FetchCycles(34423040u, 1, true);
            // movs r5, #0
            ctx.R5 = 0u;
            // movs r0, #0
            uint _lit0040 = 0u;
            ctx.N = (int)_lit0040 < 0;
            ctx.Z = (_lit0040 == 0u);
            ctx.R0 = _lit0040;
            // bl FUN_0206809c
            Cycles += JumpCycles(33980572u, true);
            ctx.R14 = 34423043u;
            PushActiveCall(34423042u);
            Funcs.FUN_0206809C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423042u)) return;
            L3:
            Cycles += FetchCycles(34423040u, 4, true);
            // subs r5, #0x98
            ctx.R5 = ctx.R5 - 152u;
            // adds r0, r5, #0
            {
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // bl FUN_02026998
            Cycles += JumpCycles(33712536u, true);
            ctx.R14 = 34423051u;
            PushActiveCall(34423050u);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423050u)) return;
            L4:
            Cycles += FetchCycles(34423040u, 3, true);
            // adds r5, r0, #0
            {
                // r5 takes FUN_02026998's result. r0 still holds the same value, so it is also the
                // argument to FUN_02026E04.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R5 = _r;
            }
            // bl FUN_02026e04
            Cycles += JumpCycles(33713668u, true);
            ctx.R14 = 34423057u;
            PushActiveCall(34423056u);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423056u)) return;
            L5:
            Cycles += FetchCycles(34423040u, 6, true);
            // movs r1, #0x98
            ctx.R1 = 152u;
            // str r1, [r0]
            Write32(ctx.R0, ctx.R1);
            // movs r1, #1
            ctx.R1 = 1u;
            // str r1, [r0, #4]
            Write32(ctx.R0 + 4u, ctx.R1);
            // cmp r5, #0
            {
                uint _a = ctx.R5;
                ctx.Z = (_a == 0u);
            }
            // beq #0x20d4124
            if (ctx.Z) {
                Cycles += JumpCycles(34423076u, true);
                goto L7;
            }
            Cycles += FetchCycles(34423040u, 2, true) + FetchCycles(34423072u, 1, true);
            // adds r0, r5, #0
            {
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // bl FUN_0206b3c4
            Cycles += JumpCycles(33993668u, true);
            ctx.R14 = 34423075u;
            PushActiveCall(34423074u);
            Funcs.FUN_0206B3C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423074u)) return;
            L6:
            Cycles += FetchCycles(34423072u, 1, true);
            // adds r5, r0, #0
            ctx.R5 = ctx.R0;
            L7:
            Cycles += FetchCycles(34423072u, 11, true);
            // str r5, [r4, #0x18]
            Write32(ctx.R4 + 24u, ctx.R5);
            // movs r0, #0
            ctx.R0 = 0u;
            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // ldr r0, [r4, #0x18]
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            // ldr r1, [pc, #0x44] (=#0x227ad78)
            Cycles += ReadWordCycles(34423156u);
            ctx.R1 = 36154744u;
            // ldr r5, [r0]
            ctx.R5 = Loads.Word(ctx.R0);
            // ldr r1, [r1, #0x14]
            ctx.R1 = Loads.Word(ctx.R1 + 20u);
            // ldr r5, [r5, #0x30]
            ctx.R5 = Loads.Word(ctx.R5 + 48u);
            // adds r2, r6, #0
            {
                uint _a = ctx.R6;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R2 = _r;
            }
            // movs r3, #2
            {
                uint _lit = 2u;
                ctx.N = (int)_lit < 0;
                ctx.Z = (_lit == 0u);
                ctx.R3 = _lit;
            }
            // blx r5
            Cycles += JumpCycles(ctx.R5, (ctx.R5 & 1u) != 0u);
            ctx.R14 = 34423099u;
            LookupFunc(ctx.R5).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34423098u)) return;
            L8:
            Cycles += FetchCycles(34423072u, 3, true) + FetchCycles(34423104u, 3, true);
            // ldr r0, [r4, #0x18]
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            // adds r1, #0x1c
            {
                uint _a = ctx.R1;
                uint _b = 28u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R1 = _r;
            }
            // ldr r2, [r2, #0x24]
            ctx.R2 = Loads.Word(ctx.R2 + 36u);
            // blx r2
            Cycles += JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0u);
            ctx.R14 = 34423111u;
            LookupFunc(ctx.R2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34423110u)) return;
            L9:
            Cycles += FetchCycles(34423104u, 6, true);
            // ldr r0, [r4, #0x18]
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            // movs r1, #3
            ctx.R1 = 3u;
            // ldr r3, [r0]
            ctx.R3 = Loads.Word(ctx.R0);
            // movs r2, #3
            {
                uint _lit = 3u;
                ctx.N = (int)_lit < 0;
                ctx.Z = (_lit == 0u);
                ctx.R2 = _lit;
            }
            // ldr r3, [r3, #0x14]
            ctx.R3 = Loads.Word(ctx.R3 + 20u);
            // blx r3
            Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
            ctx.R14 = 34423123u;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34423122u)) return;
            L10:
            Cycles += FetchCycles(34423104u, 7, true) + FetchCycles(34423136u, 3, true);
            // ldr r0, [pc, #0x34] (=#0xfffff000)
            Cycles += ReadWordCycles(34423176u);
            // 4294963200 is 0xfffff000, which is stored at offset 0x34. The byte at offset 0x38 is
            // then set to 1.
            ctx.R0 = 4294963200u;
            // movs r1, #1
            ctx.R1 = 1u;
            // str r0, [r4, #0x34]
            Write32(ctx.R4 + 52u, ctx.R0);
            // adds r0, r4, #0
            ctx.R0 = ctx.R4;
            // adds r0, #0x38
            ctx.R0 = ctx.R0 + 56u;
            // strb r1, [r0]
            Write8(ctx.R0, (byte)ctx.R1);
            // adds r0, r4, #0
            {
                // Calls FUN_020247D8 with the structure in r0, 1 in r1 and 0 in r2.
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // movs r2, #0
            {
                uint _lit = 0u;
                ctx.N = (int)_lit < 0;
                ctx.Z = (_lit == 0u);
                ctx.R2 = _lit;
            }
            // bl FUN_020247d8
            Cycles += JumpCycles(33703896u, true);
            ctx.R14 = 34423143u;
            PushActiveCall(34423142u);
            Funcs.FUN_020247D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423142u)) return;
            L11:
            Cycles += 1 + FetchCycles(34423136u, 2, true);
            // adds r0, r4, #0
            {
                // The routine returns the structure pointer it was given in r0.
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // pop { r2, r3, r4, r5, r6, pc }
            {
                uint _src = ctx.R13;
                uint _new_sp = _src;
                ctx.R2 = Read32(_new_sp);
                ctx.R3 = Read32(_new_sp + 4u);
                ctx.R4 = Read32(_new_sp + 8u);
                ctx.R5 = Read32(_new_sp + 12u);
                ctx.R6 = Read32(_new_sp + 16u);
                // The return address is the lr saved at sp+20 by the push at entry, unless
                // something overwrote that stack slot.
                uint _pc = Read32(_new_sp + 20u);
                Cycles -= SequentialSaving(_new_sp, 6, false);
                ctx.R13 = _src + 24u;
                Cycles += JumpCycles(_pc, (_pc & 1u) != 0u);
                // A popped address other than the caller's is matched against this routine's
                // branch targets and jumped to. Any other address inside the routine's own range
                // raises JumpError. Anything outside the range is run through IndirectJump and
                // then TailJump.
                if ((_pc & ~1u) != _r14) {
                    if ((_pc & ~1u) == 34423020u) goto L1;
                    if ((_pc & ~1u) == 34423076u) goto L7;
                    if ((_pc & ~1u) == 34423098u) goto L8;
                    if ((_pc & ~1u) == 34423110u) goto L9;
                    if ((_pc & ~1u) == 34423122u) goto L10;
                    // The subtraction is unsigned, so the test covers only 34422998 to 34423179,
                    // which ends just before the next routine at 0x020d418c. For example, the
                    // entry address 34422996 wraps to a huge value and goes to IndirectJump
                    // instead.
                    if ((_pc & ~1u) - 34422998u < 182u) {
                        throw JumpError("FUN_020D40D4", 34423144u, _pc);
                    }
                    else {
                        uint _alt = ctx.R14;
                        IndirectJump(ctx, _pc);
                        TailJump(ctx, _alt, _r14);
                    }
                }
                // Bit 5 of CPSR is the Thumb state bit. It is replaced by bit 0 of the return
                // address, and every other bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((_pc & 1u) << 5)), 0xFF);
                return;
            }
        }
        // 0x020d418c (Thumb)
        public static void FUN_020D418C(RecompContext ctx) {
            // 34423180 is 0x020d418c, this routine's entry address. The three resume addresses
            // below are the return sites of its three calls.
            NoteEntry(34423180u);
            uint _r14 = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423198u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423202u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34423208u)) goto L2;
            }
            // 34423168 is 0x020d4180, the fetch block that holds this entry.
            Cycles += FetchCycles(34423168u, 7, true);
            NoteBlock(ctx, 34423180u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34423180u);
            // push {r4, lr}
            {
                uint _src = ctx.R13;
                uint _new_sp = _src - 8u;
                Write32(_new_sp, ctx.R4);
                Write32(_new_sp + 4u, ctx.R14);
                Cycles -= SequentialSaving(_new_sp, 2, true);
                ctx.R13 = _src - 8u;
            }
            // adds r4, r0, #0
            ctx.R4 = ctx.R0;
            // ldr r0, [pc, #0x18] (=#0x21130e8)
            Cycles += ReadWordCycles(34423212u);
            // This writes the same constant that FUN_020D40D4 stores as the first word of its
            // structure.
            ctx.R0 = 34681064u;
            // str r0, [r4]
            Write32(ctx.R4, ctx.R0);
            // ldr r0, [r4, #0x18]
            ctx.R0 = Loads.Word(ctx.R4 + 24u);
            // cmp r0, #0
            {
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r) & 0x80000000u) != 0u;
            }
            // beq #0x20d419e
            if (ctx.Z) {
                // In the zero case only the branch cost is charged, and r0 stays 0 when
                // FUN_02068508 is called.
                Cycles += JumpCycles(34423198u, true);
            }
            else {
                Cycles += FetchCycles(34423168u, 2, true);
                // bl FUN_020d41dc
                Cycles += JumpCycles(34423260u, true);
                ctx.R14 = 34423199u;
                PushActiveCall(34423198u);
                Funcs.FUN_020D41DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34423198u)) return;
            }
            // FUN_02068508 receives r0 as the preceding path left it: 0, or FUN_020D41DC's result.
            L0:
            Cycles += FetchCycles(34423168u, 1, true) + FetchCycles(34423200u, 1, true);
            // bl FUN_02068508
            Cycles += JumpCycles(33981704u, true);
            ctx.R14 = 34423203u;
            PushActiveCall(34423202u);
            Funcs.FUN_02068508(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423202u)) return;
            L1:
            Cycles += FetchCycles(34423200u, 3, true);
            // adds r0, r4, #0
            {
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // bl FUN_020250ac
            Cycles += JumpCycles(33706156u, true);
            ctx.R14 = 34423209u;
            PushActiveCall(34423208u);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423208u)) return;
            L2:
            Cycles += 1 + FetchCycles(34423200u, 2, true);
            // adds r0, r4, #0
            {
                // As in FUN_020D40D4, the pointer passed in r0 is returned in r0.
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0u;
                ctx.Z = (_r == 0u);
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r) & 0x80000000u) != 0u;
                ctx.R0 = _r;
            }
            // pop { r4, pc }
            {
                uint _src = ctx.R13;
                uint _new_sp = _src;
                ctx.R4 = Read32(_new_sp);
                uint _pc = Read32(_new_sp + 4u);
                Cycles -= SequentialSaving(_new_sp, 2, false);
                ctx.R13 = _src + 8u;
                Cycles += JumpCycles(_pc, (_pc & 1u) != 0u);
                // This follows the same return check as FUN_020D40D4. The only internal target is
                // L0, the beq target 0x020d419e.
                if ((_pc & ~1u) != _r14) {
                    if ((_pc & ~1u) == 34423198u) goto L0;
                    // The unsigned range covers 34423182 to 34423215. An address there other than
                    // L0 raises JumpError.
                    if ((_pc & ~1u) - 34423182u < 34u) {
                        throw JumpError("FUN_020D418C", 34423210u, _pc);
                    }
                    else {
                        uint _alt = ctx.R14;
                        IndirectJump(ctx, _pc);
                        TailJump(ctx, _alt, _r14);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((_pc & 1u) << 5)), 0xFF);
                return;
            }
        }
    }
}
