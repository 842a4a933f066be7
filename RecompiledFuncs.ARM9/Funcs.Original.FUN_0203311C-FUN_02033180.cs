/*
 * Three emulated ARM Thumb routines run against a shared RecompContext register file, the
 * MemoryARM9 address space and the global Scheduler cycle count, with each instruction's address
 * noted above its C# form. FUN_0203311C and FUN_02033150 take one argument and build a four-word
 * stack record from it and the result of FUN_020A532C. They then query that record through
 * FUN_02032D04 and pass the answers on. FUN_02033180 reads a word through its pointer argument
 * and, depending on FUN_02032D04's answers, calls FUN_02024758, FUN_02024700 or neither. Each
 * routine records its entry, charges fetch and jump cycles, saves registers on the emulated stack,
 * and checks the popped return address against the link register it was entered with. Calls are
 * bracketed by PushActiveCall and PopActiveCall, the label after each call doubles as a re-entry
 * point for the pending-resume checks at the top, and all three return 0 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

using MemoryARM9 = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0203311C - 0x0203311c..0x0203314f (52 bytes)
        public static void FUN_0203311C(RecompContext ctx)
        {
            NoteEntry(0x0203311Cu);
            // Bit 0 of the link register only marks a Thumb return, so it is cleared here; the
            // epilogue compares the popped address with this value to tell an ordinary return from
            // a redirected one.
            uint _return_addr = (ctx.R14 & ~1u);
            // With a pending resume, control jumps straight to the label matching one of these
            // addresses and skips the prologue, so the frame built on the earlier pass is the one
            // the rest of the method uses. If none matches, execution falls through to the normal
            // start.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02033126u)) goto L_02033126;
                if (TakePendingResume(0x02033138u)) goto L_02033138;
                if (TakePendingResume(0x02033142u)) goto L_02033142;
                if (TakePendingResume(0x0203314au)) goto L_0203314a;
            }
            // 0x0203311c: push { r3, r4, r5, r14 }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033100, 2) + CPUTiming.FetchCycles(0x02033120, 3);
            NoteBlock(ctx, 0x0203311Cu);
            // Pending scheduler events are handled only here at entry, once the accumulated count
            // reaches NextEvent; later blocks in this method add cycles without checking.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203311C);
            {
                // push stores the lowest register at the lowest address, R3 at SP-16 up to R14 at
                // SP-4, and the pop at the end reads the same four slots back in the same order.
                uint _sp_orig = ctx.R13;
                uint _sp_addr = _sp_orig - 16;
                MemoryARM9.Write32(_sp_addr + 0, ctx.R3);
                MemoryARM9.Write32(_sp_addr + 4, ctx.R4);
                MemoryARM9.Write32(_sp_addr + 8, ctx.R5);
                MemoryARM9.Write32(_sp_addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 4, true);
                ctx.R13 = _sp_orig - 16;
            }
            // 0x0203311e: sub sp, sp, #0x10
            ctx.R13 = ctx.R13 - 0x10;
            // 0x02033120: adds r4, r0, #0
            {
                // Adding zero is a flag-setting copy: _r equals _a, so C and V always come out
                // false while N and Z describe the argument. R4 keeps the argument across the next
                // call.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // 0x02033122: bl 0x020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // R14 gets the return address with bit 0 set for Thumb, and PushActiveCall records
            // 0x02033126, the label just below, as this call's resume point.
            ctx.R14 = 0x02033127u;
            PushActiveCall(0x02033126u);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If an unwind is in progress when the callee returns, the method returns at once
            // unless TryResumeAt accepts this address, in which case execution carries on at the
            // label below.
            if (IsUnwinding && !TryResumeAt(0x02033126u)) return;
        // The first line of this block runs both on fall-through and on a resume jump, so the
        // block's fetch cost is charged either way.
        L_02033126:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033120, 9);
            // 0x02033126: mov r5, sp
            ctx.R5 = ctx.R13;
            // 0x02033128: str r0, [sp, #8]
            MemoryARM9.Write32(ctx.R13 + 8, ctx.R0);
            // 0x0203312a: str r0, [sp]
            MemoryARM9.Write32(ctx.R13, ctx.R0);
            // 0x0203312c: adds r0, r5, #0
            {
                // R0 is rebuilt from R5, which was set to SP just above and holds the base of the
                // 16-byte record for both FUN_02032D04 calls.
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0203312e: movs r1, #0
            {
                uint _rn = 0u;
                ctx.N = (int)_rn < 0; ctx.Z = _rn == 0;
                ctx.R1 = _rn;
            }
            // 0x02033130: str r4, [sp, #0x0c]
            MemoryARM9.Write32(ctx.R13 + 12, ctx.R4);
            // 0x02033132: str r4, [sp, #4]
            MemoryARM9.Write32(ctx.R13 + 4, ctx.R4);
            // 0x02033134: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            // When FUN_02032D04 runs the record is complete: the FUN_020A532C result at offsets 0
            // and 8, the argument at 4 and 12, with R0 pointing at it and R1 = 0.
            ctx.R14 = 0x02033139u;
            PushActiveCall(0x02033138u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02033138u)) return;
        L_02033138:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033120, 4) + CPUTiming.FetchCycles(0x02033140, 1);
            // 0x02033138: movs r4, r0
            {
                // The first answer replaces the argument in R4 and must come back unchanged from
                // the second call to reach FUN_020624FC.
                uint _rm = ctx.R0;
                ctx.R4 = _rm;
            }
            // 0x0203313a: adds r0, r5, #0
            {
                // The second query differs from the first only in R1 = 1; R0 again points at the
                // same record.
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0203313c: movs r1, #1
            {
                uint _rn = 1u;
                ctx.N = (int)_rn < 0; ctx.Z = _rn == 0;
                ctx.R1 = _rn;
            }
            // 0x0203313e: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02033143u;
            PushActiveCall(0x02033142u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02033142u)) return;
        L_02033142:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033140, 4);
            // 0x02033142: adds r1, r0, #0
            {
                // FUN_020624FC receives the answer for selector 1 in R1 and, below, the answer for
                // selector 0 in R0.
                uint _rm = ctx.R0;
                ctx.R1 = _rm;
            }
            // 0x02033144: adds r0, r4, #0
            {
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x02033146: bl FUN_020624FC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020624FC, true);
            ctx.R14 = 0x0203314bu;
            PushActiveCall(0x0203314au);
            Funcs.FUN_020624FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203314au)) return;
        L_0203314a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02033140, 3);
            // 0x0203314a: movs r0, #0
            {
                // The routine reports 0 whatever the called functions returned.
                uint _rm = 0u;
                ctx.N = (int)_rm < 0; ctx.Z = _rm == 0;
                ctx.R0 = _rm;
            }
            // 0x0203314c: add sp, #0x10
            ctx.R13 = ctx.R13 + 0x10;
            // 0x0203314e: pop { r3, r4, r5, pc }
            {
                // The 16-byte record was released just above, so SP is back at the pushed block;
                // R3 to R5 come back from the first three slots and the return address from the
                // fourth.
                uint _sp_addr = ctx.R13;
                ctx.R3 = MemoryARM9.Read32(_sp_addr + 0);
                ctx.R4 = MemoryARM9.Read32(_sp_addr + 4);
                ctx.R5 = MemoryARM9.Read32(_sp_addr + 8);
                uint __pc = MemoryARM9.Read32(_sp_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 4, false);
                ctx.R13 = _sp_addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                // A popped address equal to the entry link register is the ordinary return and
                // skips this block.
                if ((__pc & ~1u) != _return_addr)
                {
                    // Addresses 0x0203311E..0x0203314F lie inside this routine and throw
                    // JumpError. The unsigned subtraction wraps lower addresses to huge values, so
                    // one compare checks both ends: 0x02033100 gives 0xFFFFFFE2, which is not
                    // below 50.
                    if ((__pc & ~1u) - 0x0203311Eu < 50u) throw JumpError("FUN_0203311C", 0x0203314Eu, __pc);
                    // R14 is captured before IndirectJump runs, so TailJump gets the link value as
                    // it was at the pop, together with the entry return address.
                    uint _lr = ctx.R14;
                    IndirectJump(ctx, __pc);
                    TailJump(ctx, _lr, _return_addr);
                }
                // CPSR bit 5 is the Thumb state bit. It is rebuilt from bit 0 of the return
                // address, and the value passed keeps every other CPSR bit.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__pc & 1) << 5), 0xFF);
            }
        }

        // FUN_02033150 - 0x02033150..0x0203317f (48 bytes)
        public static void FUN_02033150(RecompContext ctx)
        {
            NoteEntry(0x02033150u);
            uint _return_addr = (ctx.R14 & ~1u);
            // The four resume addresses are the points just after each call, the same pattern as
            // in FUN_0203311C.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203315au)) goto L_0203315a;
                if (TakePendingResume(0x0203316eu)) goto L_0203316e;
                if (TakePendingResume(0x02033174u)) goto L_02033174;
                if (TakePendingResume(0x0203317au)) goto L_0203317a;
            }
            // 0x02033150: push { r4, r14 }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033140, 5);
            NoteBlock(ctx, 0x02033150u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02033150);
            {
                // Only R4 and R14 are saved, 8 bytes; with the 16-byte record opened next, SP ends
                // 24 bytes below its value at entry, and the pop path adds both amounts back.
                uint _sp_orig = ctx.R13;
                uint _sp_addr = _sp_orig - 8;
                MemoryARM9.Write32(_sp_addr + 0, ctx.R4);
                MemoryARM9.Write32(_sp_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 2, true);
                ctx.R13 = _sp_orig - 8;
            }
            // 0x02033152: sub sp, sp, #0x10
            ctx.R13 = ctx.R13 - 0x10;
            // 0x02033154: adds r4, r0, #0
            {
                // R4 copies the argument so it can still be stored in the record after
                // FUN_020A532C has replaced R0.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // 0x02033156: bl 0x020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x0203315bu;
            PushActiveCall(0x0203315au);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203315au)) return;
        L_0203315a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033140, 3) + CPUTiming.FetchCycles(0x02033160, 7);
            // 0x0203315a: mov r1, sp
            ctx.R1 = ctx.R13;
            // 0x0203315c: str r0, [sp, #8]
            MemoryARM9.Write32(ctx.R13 + 8, ctx.R0);
            // 0x0203315e: str r0, [sp]
            MemoryARM9.Write32(ctx.R13, ctx.R0);
            // 0x02033160: adds r0, r1, #0
            {
                // R0 takes the record base through R1, which held SP; R1 is then reused as the
                // selector 0. The record gets the same layout as in FUN_0203311C: result at
                // offsets 0 and 8, argument at 4 and 12.
                uint _a = ctx.R1;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x02033162: movs r1, #0
            ctx.R1 = 0u;
            // 0x02033164: str r4, [sp, #0x0c]
            MemoryARM9.Write32(ctx.R13 + 12, ctx.R4);
            // 0x02033166: str r4, [sp, #4]
            MemoryARM9.Write32(ctx.R13 + 4, ctx.R4);
            // 0x02033168: movs r4, #0
            {
                // R4 is cleared after its last store into the record and serves as the default
                // answer 0; the test below relies on FUN_02032D04 returning it unchanged.
                uint _rm = 0u;
                ctx.N = (int)_rm < 0; ctx.Z = _rm == 0;
                ctx.R4 = _rm;
            }
            // 0x0203316a: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x0203316fu;
            PushActiveCall(0x0203316eu);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203316eu)) return;
        L_0203316e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033160, 2);
            // 0x0203316e: cmp r0, #0
            uint _cmp_v = ctx.R0;
            // Only Z is set because beq reads nothing else. A zero result keeps R4 at 0, and any
            // nonzero result, such as 5 or 0xFFFFFFFF, turns R4 into 1 at 0x02033172.
            ctx.Z = _cmp_v == 0;
            // 0x02033170: beq 0x02033174
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033174, true); goto L_02033174;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033160, 1);
            // 0x02033172: movs r4, #1
            ctx.R4 = 1u;
        // Both paths meet here with R4 holding 0 or 1, which is passed to FUN_020622DC in R0.
        L_02033174:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033160, 3);
            // 0x02033174: adds r0, r4, #0
            {
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x02033176: bl FUN_020622DC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020622DC, true);
            ctx.R14 = 0x0203317bu;
            PushActiveCall(0x0203317au);
            Funcs.FUN_020622DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203317au)) return;
        L_0203317a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02033160, 3);
            // 0x0203317a: movs r0, #0
            {
                // The routine reports 0 whatever FUN_020622DC returned.
                uint _rm = 0u;
                ctx.N = (int)_rm < 0; ctx.Z = _rm == 0;
                ctx.R0 = _rm;
            }
            // 0x0203317c: add sp, #0x10
            ctx.R13 = ctx.R13 + 0x10;
            // 0x0203317e: pop { r4, pc }
            {
                // R4 and the return address come back from the two slots saved at entry; the
                // 16-byte record was released just above.
                uint _sp_addr = ctx.R13;
                ctx.R4 = MemoryARM9.Read32(_sp_addr + 0);
                uint __pc = MemoryARM9.Read32(_sp_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 2, false);
                ctx.R13 = _sp_addr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                if ((__pc & ~1u) != _return_addr)
                {
                    // 0x02033174 is a label in this routine, so a popped address there continues
                    // at that label. Other addresses in 0x02033152..0x0203317F throw JumpError,
                    // because 0x02033152 + 46 = 0x02033180 is the first address outside.
                    if ((__pc & ~1u) == 0x02033174u) goto L_02033174;
                    if ((__pc & ~1u) - 0x02033152u < 46u) throw JumpError("FUN_02033150", 0x0203317Eu, __pc);
                    uint _lr = ctx.R14;
                    IndirectJump(ctx, __pc);
                    TailJump(ctx, _lr, _return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__pc & 1) << 5), 0xFF);
            }
        }

        // FUN_02033180 - 0x02033180..0x020331d9 (90 bytes)
        public static void FUN_02033180(RecompContext ctx)
        {
            NoteEntry(0x02033180u);
            uint _return_addr = (ctx.R14 & ~1u);
            // The eleven resume addresses cover both the points after each call and the branch
            // targets inside the routine.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02033194u)) goto L_02033194;
                if (TakePendingResume(0x02033198u)) goto L_02033198;
                if (TakePendingResume(0x0203319au)) goto L_0203319a;
                if (TakePendingResume(0x020331a0u)) goto L_020331a0;
                if (TakePendingResume(0x020331aau)) goto L_020331aa;
                if (TakePendingResume(0x020331bau)) goto L_020331ba;
                if (TakePendingResume(0x020331c2u)) goto L_020331c2;
                if (TakePendingResume(0x020331cau)) goto L_020331ca;
                if (TakePendingResume(0x020331ccu)) goto L_020331cc;
                if (TakePendingResume(0x020331d2u)) goto L_020331d2;
                if (TakePendingResume(0x020331d6u)) goto L_020331d6;
            }
            // 0x02033180: push { r4, r5, r6, r14 }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033180, 7);
            NoteBlock(ctx, 0x02033180u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02033180);
            {
                // No local record is opened here: only R4 to R6 and R14 are saved, so SP stays 16
                // bytes below entry until the pop.
                uint _sp_orig = ctx.R13;
                uint _sp_addr = _sp_orig - 16;
                MemoryARM9.Write32(_sp_addr + 0, ctx.R4);
                MemoryARM9.Write32(_sp_addr + 4, ctx.R5);
                MemoryARM9.Write32(_sp_addr + 8, ctx.R6);
                MemoryARM9.Write32(_sp_addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 4, true);
                ctx.R13 = _sp_orig - 16;
            }
            // 0x02033182: mov r5, r0
            ctx.R5 = ctx.R0;
            // 0x02033184: mov r6, r1
            ctx.R6 = ctx.R1;
            // 0x02033186: ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // 0x02033188: subs r1, r1, #1
            ctx.R1 = ctx.R1 - 1u;
            // 0x0203318a: cmp r1, #1
            {
                // R1 holds the word at the pointer argument minus 1, compared as signed against 1,
                // and ble is taken when it is 1 or less. A stored 2 gives 1, equal, so R4 becomes
                // 0 at 0x02033198. A stored 3 gives 2 and leads to a FUN_02032D04 call. A stored
                // 0x80000000 gives 0x7FFFFFFF, which is greater, so the call is made too.
                uint _a = ctx.R1;
                uint _b = 1u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // 0x0203318c: ble 0x02033198
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02033198, true); goto L_02033198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033180, 3);
            // 0x0203318e: movs r1, #1
            {
                uint _rn = 1u;
                ctx.N = (int)_rn < 0; ctx.Z = _rn == 0;
                ctx.R1 = _rn;
            }
            // 0x02033190: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            // R0 is still the pointer argument here, so FUN_02032D04 gets the pointer with
            // selector 1, and its answer becomes R4.
            ctx.R14 = 0x02033195u;
            PushActiveCall(0x02033194u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02033194u)) return;
        L_02033194:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033180, 2);
            // 0x02033194: movs r4, r0
            {
                uint _rm = ctx.R0;
                ctx.R4 = _rm;
            }
            // 0x02033196: b 0x0203319a
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203319a, true); goto L_0203319a;
        L_02033198:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033180, 1);
            // 0x02033198: movs r4, #0
            ctx.R4 = 0u;
        // R4 is 0 on the short path or holds the call's answer. A zero is replaced by 8, so from
        // 0x020331a0 on R4 is never 0: an answer of 3 stays 3, an answer of 0 gives 8.
        L_0203319a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033180, 2);
            // 0x0203319a: cmp r4, #0
            uint _cmp_v4 = ctx.R4;
            ctx.Z = _cmp_v4 == 0;
            // 0x0203319c: bne 0x020331a0
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020331a0, true); goto L_020331a0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02033180, 1);
            // 0x0203319e: movs r4, #8
            ctx.R4 = 8u;
        L_020331a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331a0, 5);
            // 0x020331a0: adds r0, r5, #0
            {
                // R0 gets the pointer back from R5, then R5 is cleared. After the call it builds
                // the -1 comparison value and supplies R2 on one path, so it must come back from
                // FUN_02032D04 unchanged.
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x020331a2: movs r5, #0
            ctx.R5 = 0u;
            // 0x020331a4: movs r1, #0
            {
                uint _rn = 0u;
                ctx.N = (int)_rn < 0; ctx.Z = _rn == 0;
                ctx.R1 = _rn;
            }
            // 0x020331a6: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020331abu;
            PushActiveCall(0x020331aau);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020331aau)) return;
        L_020331aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331a0, 3);
            // 0x020331aa: subs r1, r5, #1
            ctx.R1 = ctx.R5 - 1u;
            // 0x020331ac: cmp r0, r1
            uint _cmp_v1 = ctx.R0 - ctx.R1;
            // 0 - 1 wraps to 0xFFFFFFFF, so this tests the second answer for -1; beq needs only Z.
            ctx.Z = _cmp_v1 == 0;
            // 0x020331ae: beq 0x020331ba
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020331ba, true); goto L_020331ba;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331a0, 2);
            // 0x020331b0: cmp r0, #0
            uint _cmp_v01 = ctx.R0;
            // The second answer picks the ending. -1 calls FUN_02024700 with R4, the second
            // argument and 0. 0 calls FUN_02024758 with R4 and the second argument. 1 calls
            // FUN_02024700 with R4, the second argument and 1. Any other value, such as 2, goes
            // straight to the return.
            ctx.Z = _cmp_v01 == 0;
            // 0x020331b2: beq 0x020331c2
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020331c2, true); goto L_020331c2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331a0, 2);
            // 0x020331b4: cmp r0, #1
            {
                uint _a = ctx.R0;
                uint _b = 1u;
                uint _r = _a - _b;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // 0x020331b6: beq 0x020331cc
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020331cc, true); goto L_020331cc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331a0, 1);
            // 0x020331b8: b 0x020331d6
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020331d6, true); goto L_020331d6;
        // R2 = 0 comes from R5, which was cleared before the second query; this path shares the
        // FUN_02024700 call at 0x020331d2 with the answer-1 path.
        L_020331ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331a0, 3) + CPUTiming.FetchCycles(0x020331c0, 1);
            // 0x020331ba: mov r0, r4
            ctx.R0 = ctx.R4;
            // 0x020331bc: mov r1, r6
            ctx.R1 = ctx.R6;
            // 0x020331be: adds r2, r5, #0
            {
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R2 = _r;
            }
            // 0x020331c0: b 0x020331d2
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020331d2, true); goto L_020331d2;
        // FUN_02024758 receives only R0 and R1 from this routine; after it returns, the routine
        // branches past FUN_02024700 to the return.
        L_020331c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331c0, 4);
            // 0x020331c2: mov r0, r4
            ctx.R0 = ctx.R4;
            // 0x020331c4: adds r1, r6, #0
            {
                uint _a = ctx.R6;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // 0x020331c6: bl FUN_02024758
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x020331cbu;
            PushActiveCall(0x020331cau);
            Funcs.FUN_02024758(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020331cau)) return;
        L_020331ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331c0, 1);
            // 0x020331ca: b 0x020331d6
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020331d6, true); goto L_020331d6;
        L_020331cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331c0, 3);
            // 0x020331cc: mov r0, r4
            ctx.R0 = ctx.R4;
            // 0x020331ce: adds r1, r6, #0
            {
                uint _a = ctx.R6;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // 0x020331d0: movs r2, #1
            {
                uint _rn = 1u;
                ctx.N = (int)_rn < 0; ctx.Z = _rn == 0;
                ctx.R2 = _rn;
            }
        // Reached from the -1 path with R2 = 0 or from the 1 path with R2 = 1; in both, R0 is R4
        // and R1 is the saved second argument from R6.
        L_020331d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020331c0, 2);
            // 0x020331d2: bl 0x02024700
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x020331d7u;
            PushActiveCall(0x020331d6u);
            Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020331d6u)) return;
        L_020331d6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020331c0, 2);
            // 0x020331d6: movs r0, #0
            {
                // Every path through the routine returns 0.
                uint _rm = 0u;
                ctx.N = (int)_rm < 0; ctx.Z = _rm == 0;
                ctx.R0 = _rm;
            }
            // 0x020331d8: pop { r4, r5, r6, pc }
            {
                uint _sp_addr = ctx.R13;
                ctx.R4 = MemoryARM9.Read32(_sp_addr + 0);
                ctx.R5 = MemoryARM9.Read32(_sp_addr + 4);
                ctx.R6 = MemoryARM9.Read32(_sp_addr + 8);
                uint __pc = MemoryARM9.Read32(_sp_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_addr, 4, false);
                ctx.R13 = _sp_addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                if ((__pc & ~1u) != _return_addr)
                {
                    // A popped address at one of this routine's branch targets continues at that
                    // label. Other addresses in 0x02033182..0x020331D9 throw JumpError, since
                    // 0x02033182 + 88 = 0x020331DA is the first address outside.
                    switch (__pc & ~1u)
                    {
                        case 0x02033198u: goto L_02033198;
                        case 0x0203319au: goto L_0203319a;
                        case 0x020331a0u: goto L_020331a0;
                        case 0x020331bau: goto L_020331ba;
                        case 0x020331c2u: goto L_020331c2;
                        case 0x020331ccu: goto L_020331cc;
                        case 0x020331d2u: goto L_020331d2;
                        case 0x020331d6u: goto L_020331d6;
                    }
                    if ((__pc & ~1u) - 0x02033182u < 88u) throw JumpError("FUN_02033180", 0x020331D8u, __pc);
                    uint _lr = ctx.R14;
                    IndirectJump(ctx, __pc);
                    TailJump(ctx, _lr, _return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__pc & 1) << 5), 0xFF);
            }
        }
    }
}
