using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Source: 0x0209A59C - 0x0209A616 (123 bytes, 1 blocks)
        ///
        /// RAM range: 0x0209A59C - 0x0209A616
        /// ROM range: 0x0C072F84 - 0x0C072FFE
        /// Arena: main
        /// </summary>
        public static void FUN_0209A59C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0209A59Cu);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped pc against it to tell a normal return from a jump elsewhere.
            uint tailTarget = ctx.R14 & ~1u;
            // Each label sits just after a call. When the runtime resumes an interrupted call, it
            // re-enters here and skips the work already done before that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0209A5AEu)) goto c_209A5AE;
                if (Recomp.TakePendingResume(0x0209A5C8u)) goto c_209A5C8;
                if (Recomp.TakePendingResume(0x0209A5D4u)) goto c_209A5D4;
                if (Recomp.TakePendingResume(0x0209A5F6u)) goto c_209A5F6;
                if (Recomp.TakePendingResume(0x0209A5FEu)) goto c_209A5FE;
                if (Recomp.TakePendingResume(0x0209A60Eu)) goto c_209A60E;
            }
            // Block: 0x0209A59C - 0x0209A616
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A580u, 2, true) + CPUTiming.FetchCycles(0x0209A5A0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0209A59Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0209A59Cu); }
            // Registers are stored lowest first, with lr highest. SequentialSaving refunds cycles
            // because the five stores are consecutive.
            uint _v1 = ctx.R13;                          // 0x0209A59C push {r3, r4, r5, r6, lr}
            uint _v2 = _v1 - 20u;
            Memory.Write32(_v2,ctx.R3);
            Memory.Write32(_v2 + 4u,ctx.R4);
            Memory.Write32(_v2 + 8u,ctx.R5);
            Memory.Write32(_v2 + 12u,ctx.R6);
            Memory.Write32(_v2 + 16u,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v2, 5, true);
            ctx.R13 = _v1 - 20u;
            // After the push, the local frame is 28 bytes. The 12-byte buffer at sp+16 ends
            // exactly at the frame's top.
            ctx.R13 = ctx.R13 - 28u;                     // 0x0209A59E sub sp, #0x1c
            ctx.R6 = ctx.R13 + 16u;                      // 0x0209A5A0 add r6, sp, #0x10
            ctx.R5 = ctx.R0;                             // 0x0209A5A2 mov r5, r0
            ctx.R4 = ctx.R1;                             // 0x0209A5A4 mov r4, r1
            uint _v3 = ctx.R6; uint _v4 = 0u; uint _v5 = _v3 + _v4;
            ctx.C = _v5 < _v3; ctx.V = (int)((_v3 ^ _v5) & (_v4 ^ _v5)) < 0;
            ctx.R0 = _v5;                                // 0x0209A5A6 add r0, r6, #0
            uint _v6 = 12u; ctx.N = (int)_v6 < 0; ctx.Z = _v6 == 0u; ctx.R1 = _v6; // 0x0209A5A8 mov r1, #0xc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10u, true);
            // Bit 0 is set so the callee returns in Thumb state.
            ctx.R14 = 0x0209A5AFu;                       // 0x0209A5AA bl FUN_02019d10
            // The active-call bracket lets an unwind locate this call site. If unwinding cannot
            // resume at 0x0209A5AE, this routine returns at once and leaves the stack as it is.
            Recomp.PushActiveCall(0x0209A5AEu);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A5AEu)) return;
            c_209A5AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A5A0u, 9, true) + CPUTiming.FetchCycles(0x0209A5C0u, 4, true);
            // Two word differences go into the buffer: the fields at +0x24 and +0x28 of r4, minus
            // the same fields of the object at [r5+0x1C]. For example, 0x5000 - 0x3000 stores
            // 0x2000.
            ctx.R2 = Loads.Word(ctx.R5 + 28u);          // 0x0209A5AE ldr r2, [r5, #0x1c]
            ctx.R1 = Loads.Word(ctx.R4 + 36u);          // 0x0209A5B0 ldr r1, [r4, #0x24]
            ctx.R0 = Loads.Word(ctx.R2 + 36u);          // 0x0209A5B2 ldr r0, [r2, #0x24]
            ctx.R0 = ctx.R1 - ctx.R0;                   // 0x0209A5B4 sub r0, r1, r0
            Memory.Write32(ctx.R13 + 16u,ctx.R0);       // 0x0209A5B6 str r0, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R4 + 40u);          // 0x0209A5B8 ldr r1, [r4, #0x28]
            ctx.R0 = Loads.Word(ctx.R2 + 40u);          // 0x0209A5BA ldr r0, [r2, #0x28]
            ctx.R0 = ctx.R1 - ctx.R0;                   // 0x0209A5BC sub r0, r1, r0
            Memory.Write32(ctx.R13 + 20u,ctx.R0);       // 0x0209A5BE str r0, [sp, #0x14]
            uint _v7 = ctx.R6; uint _v8 = 0u; uint _v9 = _v7 + _v8;
            ctx.N = (int)_v9 < 0; ctx.Z = _v9 == 0u; ctx.C = _v9 < _v7; ctx.V = (int)((_v7 ^ _v9) & (_v8 ^ _v9)) < 0;
            ctx.R0 = _v9;                                // 0x0209A5C0 add r0, r6, #0
            // The buffer is the input and sp+4 receives output. The two words read back at sp+4
            // and sp+8 become r2 and r1 of the next call.
            ctx.R1 = ctx.R13 + 4u;                       // 0x0209A5C2 add r1, sp, #4
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x0209A5C9u;                       // 0x0209A5C4 bl FUN_01ff90fc
            Recomp.PushActiveCall(0x0209A5C8u);
            Funcs.FUN_01FF90FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A5C8u)) return;
            c_209A5C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A5C0u, 6, true);
            ctx.R0 = ctx.R5;                             // 0x0209A5C8 mov r0, r5
            ctx.R1 = Loads.Word(ctx.R13 + 8u);          // 0x0209A5CA ldr r1, [sp, #8]
            ctx.R2 = Loads.Word(ctx.R13 + 4u);          // 0x0209A5CC ldr r2, [sp, #4]
            uint _v10 = ctx.R0; uint _v11 = 32u; uint _v12 = _v10 + _v11;
            ctx.N = (int)_v12 < 0; ctx.Z = _v12 == 0u; ctx.C = _v12 < _v10; ctx.V = (int)((_v10 ^ _v12) & (_v11 ^ _v12)) < 0;
            ctx.R0 = _v12;  // 0x0209A5CE add r0, #0x20
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x0209A5D5u;                       // 0x0209A5D0 bl FUN_01ff87cc
            Recomp.PushActiveCall(0x0209A5D4u);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A5D4u)) return;
            c_209A5D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A5C0u, 6, true) + CPUTiming.FetchCycles(0x0209A5E0u, 11, true);
            ctx.R1 = Loads.Word(ctx.R5 + 28u);          // 0x0209A5D4 ldr r1, [r5, #0x1c]
            ctx.R2 = 1u;                                 // 0x0209A5D6 mov r2, #1
            ctx.R0 = Loads.Word(ctx.R1 + 36u);          // 0x0209A5D8 ldr r0, [r1, #0x24]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209A614u);
            // This is a literal-pool load, so its cycles are charged as a word read at 0x0209A614.
            ctx.R3 = 0xFFFFF000u;                        // 0x0209A5DA ldr r3, [pc, #0x38]
            Memory.Write32(ctx.R5 + 68u,ctx.R0);        // 0x0209A5DC str r0, [r5, #0x44]
            ctx.R0 = Loads.Word(ctx.R1 + 40u);          // 0x0209A5DE ldr r0, [r1, #0x28]
            // r2 = 1 << 12 = 0x1000. It is stored at [sp] below as the stack-passed fifth
            // argument.
            ctx.R2 = ctx.R2 << 12;                       // 0x0209A5E0 lsl r2, r2, #0xc
            Memory.Write32(ctx.R5 + 72u,ctx.R0);        // 0x0209A5E2 str r0, [r5, #0x48]
            ctx.R0 = 95u;                                // 0x0209A5E4 mov r0, #0x5f
            // 95 << 12 = 0x5F000, stored at r5+0x4C.
            ctx.R0 = ctx.R0 << 12;                       // 0x0209A5E6 lsl r0, r0, #0xc
            Memory.Write32(ctx.R5 + 76u,ctx.R0);        // 0x0209A5E8 str r0, [r5, #0x4c]
            ctx.R0 = ctx.R5;                             // 0x0209A5EA mov r0, r5
            ctx.R0 = ctx.R0 + 32u;                       // 0x0209A5EC add r0, #0x20
            uint _v13 = ctx.R0; uint _v14 = 0u; uint _v15 = _v13 + _v14;
            ctx.N = (int)_v15 < 0; ctx.Z = _v15 == 0u; ctx.C = _v15 < _v13; ctx.V = (int)((_v13 ^ _v15) & (_v14 ^ _v15)) < 0;
            // r0 and r1 both point at r5+0x20.
            ctx.R1 = _v15;                               // 0x0209A5EE add r1, r0, #0
            Memory.Write32(ctx.R13,ctx.R2);             // 0x0209A5F0 str r2, [sp]
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x0209A5F7u;                       // 0x0209A5F2 bl FUN_01ff877c
            Recomp.PushActiveCall(0x0209A5F6u);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A5F6u)) return;
            c_209A5F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A5E0u, 4, true);
            uint _v16 = ctx.R5; uint _v17 = 0u; uint _v18 = _v16 + _v17;
            ctx.N = (int)_v18 < 0; ctx.Z = _v18 == 0u; ctx.C = _v18 < _v16; ctx.V = (int)((_v16 ^ _v18) & (_v17 ^ _v18)) < 0;
            ctx.R0 = _v18;                               // 0x0209A5F6 add r0, r5, #0
            // This is a call through the table at [r5], slot +0x1C. LookupFunc resolves the loaded
            // address at run time.
            ctx.R1 = Loads.Word(ctx.R0);               // 0x0209A5F8 ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R1 + 28u);          // 0x0209A5FA ldr r1, [r1, #0x1c]
            uint _v19 = ctx.R1;
            ctx.R14 = 0x0209A5FFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v19, (_v19 & 1u) != 0u); // 0x0209A5FC blx r1
            ctx.R14 = 0x0209A5FFu;
            Recomp.LookupFunc(_v19)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A5FEu)) return;
            c_209A5FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A5E0u, 1, true) + CPUTiming.FetchCycles(0x0209A600u, 1, true);
            // A nonzero result skips the second table call.
            uint _v20 = ctx.R0; uint _v21 = 0u; uint _v22 = _v20 - _v21;
            ctx.N = (int)_v22 < 0; ctx.Z = _v22 == 0u; ctx.C = _v20 >= _v21; ctx.V = (int)((_v20 ^ _v21) & (_v20 ^ _v22)) < 0;
            // cmp r0, #0
            if (!ctx.Z) // bne
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A60Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A600u, 6, true);
                uint _v23 = ctx.R5; uint _v24 = 0u; uint _v25 = _v23 + _v24;
                ctx.C = _v25 < _v23; ctx.V = (int)((_v23 ^ _v25) & (_v24 ^ _v25)) < 0;
                ctx.R0 = _v25;                           // 0x0209A602 add r0, r5, #0
                ctx.R3 = Loads.Word(ctx.R0);           // 0x0209A604 ldr r3, [r0]
                ctx.R1 = 3u;                             // 0x0209A606 mov r1, #3
                // This calls table slot +0x14 with r0 = r5, r1 = 3 and r2 = 1. r3 holds the target
                // address itself.
                ctx.R3 = Loads.Word(ctx.R3 + 20u);      // 0x0209A608 ldr r3, [r3, #0x14]
                uint _v26 = 1u; ctx.N = (int)_v26 < 0; ctx.Z = _v26 == 0u; ctx.R2 = _v26; // 0x0209A60A mov r2, #1
                uint _v27 = ctx.R3;
                ctx.R14 = 0x0209A60Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v27, (_v27 & 1u) != 0u); // 0x0209A60C blx r3
                ctx.R14 = 0x0209A60Fu;
                Recomp.LookupFunc(_v27)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A60Eu)) return;
            }
            c_209A60E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0209A600u, 2, true);
            // The 28-byte frame is released first so that sp points at the saved registers for the
            // pop.
            ctx.R13 = ctx.R13 + 28u;                     // 0x0209A60E add sp, #0x1c
            uint _v28 = ctx.R13;                         // 0x0209A610 pop {r3, r4, r5, r6, pc}
            uint _v29 = _v28;
            ctx.R3 = Memory.Read32(_v29);
            ctx.R4 = Memory.Read32(_v29 + 4u);
            ctx.R5 = Memory.Read32(_v29 + 8u);
            ctx.R6 = Memory.Read32(_v29 + 12u);
            uint _v30 = Memory.Read32(_v29 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v29, 5, false);
            ctx.R13 = _v28 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v30, (_v30 & 1u) != 0u);
            if ((_v30 & ~1u) == tailTarget) goto TAIL_return;
            // A popped pc that lands on a resume label continues inside this routine instead of
            // leaving it.
            switch (_v30 & ~1u)
            {
                case 0x0209A5FEu: goto c_209A5FE;
                case 0x0209A60Eu: goto c_209A60E;
                default:
                {
                    // Popped addresses inside this routine that have no label are rejected. The
                    // unsigned subtraction wraps for addresses below the start, so one compare
                    // covers 0x0209A59E up to 0x0209A618.
                    if ((_v30 & ~1u) - 0x0209A59Eu < 0x7Au)
                        throw Recomp.JumpError("FUN_0209A59C", 0x0209A610u, _v30);
                    uint _v31 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v30);
                    Recomp.TailJump(ctx, _v31, tailTarget);
                    break;
                }
            }
        // Bit 0 of the return address selects Thumb state. The T bit (CPSR bit 5) follows it, and
        // only the control byte is written.
        TAIL_return:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_v30 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Source: 0x0209A618 - 0x0209A654 (61 bytes, 1 blocks)
        ///
        /// RAM range: 0x0209A618 - 0x0209A654
        /// ROM range: 0x0C073000 - 0x0C07303C
        /// Arena: main
        /// </summary>
        public static void FUN_0209A618(RecompContext ctx)
        {
            // This routine adds r1 to the word at +0x54, clamps the sum to 2..128, and derives the
            // fields at +0x50 and +0x58 from it.
            Recomp.NoteEntry(0x0209A618u);
            uint tailTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0209A62Au)) goto c_209A62A;
                if (Recomp.TakePendingResume(0x0209A630u)) goto c_209A630;
                if (Recomp.TakePendingResume(0x0209A632u)) goto c_209A632;
                if (Recomp.TakePendingResume(0x0209A646u)) goto c_209A646;
                if (Recomp.TakePendingResume(0x0209A654u)) goto c_209A654;
            }
            // Block: 0x0209A618 - 0x0209A654
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A600u, 4, true) + CPUTiming.FetchCycles(0x0209A620u, 3, true);
            Recomp.NoteBlock(ctx, 0x0209A618u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0209A618u); }
            uint _v32 = ctx.R13;                         // 0x0209A618 push {r4, lr}
            uint _v33 = _v32 - 8u;
            Memory.Write32(_v33,ctx.R4);
            Memory.Write32(_v33 + 4u,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v33, 2, true);
            ctx.R13 = _v32 - 8u;
            ctx.R4 = ctx.R0;                             // 0x0209A61A mov r4, r0
            ctx.R0 = Loads.Word(ctx.R4 + 84u);          // 0x0209A61C ldr r0, [r4, #0x54]
            ctx.R0 = ctx.R0 + ctx.R1;                    // 0x0209A61E add r0, r0, r1
            Memory.Write32(ctx.R4 + 84u,ctx.R0);        // 0x0209A620 str r0, [r4, #0x54]
            // The compare is signed, so a negative sum also clamps to 2. For example, 1 + 0 gives
            // 2.
            uint _v34 = ctx.R0; uint _v35 = 2u; uint _v36 = _v34 - _v35; // 0x0209A622 cmp r0, #2
            ctx.N = (int)_v36 < 0; ctx.V = (int)((_v34 ^ _v35) & (_v34 ^ _v36)) < 0;
            if (ctx.N == ctx.V)  // bge
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A62Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A620u, 2, true);
                ctx.R0 = 2u;                             // 0x0209A626 mov r0, #2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A630u, true);
                // A value clamped to 2 cannot exceed 128, so the upper check is skipped.
                goto c_209A630;
            }
        c_209A62A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A620u, 2, true);
            uint _v37 = ctx.R0; uint _v38 = 128u; uint _v39 = _v37 - _v38; // 0x0209A62A cmp r0, #0x80
            ctx.N = (int)_v39 < 0; ctx.Z = _v39 == 0u; ctx.V = (int)((_v37 ^ _v38) & (_v37 ^ _v39)) < 0;
            // A value already in range is in memory, so the store is skipped. For example, 100 +
            // 50 = 150 is over the limit and stores 128.
            if (ctx.Z || ctx.N != ctx.V)  // ble
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A632u, true);
                goto c_209A632;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A620u, 1, true);
                ctx.R0 = 128u;                           // 0x0209A62E mov r0, #0x80
            }
        c_209A630:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A620u, 1, true);
            Memory.Write32(ctx.R4 + 84u,ctx.R0);        // 0x0209A630 str r0, [r4, #0x54]
        c_209A632:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A620u, 7, true) + CPUTiming.FetchCycles(0x0209A640u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 84u);          // 0x0209A632 ldr r1, [r4, #0x54]
            ctx.R0 = ctx.R4;                             // 0x0209A634 mov r0, r4
            // The halfword at +0x50 is the value shifted left by 4. The maximum is 128 << 4 =
            // 0x800, which fits in 16 bits.
            ctx.R2 = ctx.R1 << 4;                        // 0x0209A636 lsl r2, r1, #4
            ctx.R0 = ctx.R0 + 80u;                       // 0x0209A638 add r0, #0x50
            Memory.Write16(ctx.R0,(ushort)ctx.R2);      // 0x0209A63A strh r2, [r0]
            ctx.R0 = 128u;                               // 0x0209A63C mov r0, #0x80
            // r0 = 128 - value, which ranges from 0 to 126. It goes to FUN_020185E8 with r1 = 11.
            uint _v40 = ctx.R0; uint _v41 = ctx.R1;     // 0x0209A63E sub r0, r0, r1
            uint _v42 = _v40 - _v41;
            ctx.C = _v40 >= _v41; ctx.V = (int)((_v40 ^ _v41) & (_v40 ^ _v42)) < 0;
            ctx.R0 = _v42;
            uint _v43 = 11u;                             // 0x0209A640 mov r1, #0xb
            ctx.N = (int)_v43 < 0; ctx.Z = _v43 == 0u; ctx.R1 = _v43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0209A647u;                       // 0x0209A642 bl FUN_020185e8
            Recomp.PushActiveCall(0x0209A646u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A646u)) return;
        c_209A646:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A640u, 5, true);
            // The call result plus 7 is stored at +0x58.
            ctx.R0 = ctx.R0 + 7u;                        // 0x0209A646 add r0, #7
            Memory.Write32(ctx.R4 + 88u,ctx.R0);        // 0x0209A648 str r0, [r4, #0x58]
            ctx.R0 = Memory.Read8(ctx.R4 + 24u);        // 0x0209A64A ldrb r0, [r4, #0x18]
            uint _v44 = ctx.R0; uint _v45 = 0u; uint _v46 = _v44 - _v45; // 0x0209A64C cmp r0, #0
            ctx.N = (int)_v46 < 0; ctx.Z = _v46 == 0u; ctx.C = _v44 >= _v45; ctx.V = (int)((_v44 ^ _v45) & (_v44 ^ _v46)) < 0;
            // If the byte at +0x18 is zero, the computed +0x58 is replaced by the fixed value 12.
            if (!ctx.Z) // bne
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A654u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A640u, 2, true);
                ctx.R0 = 12u;                            // 0x0209A650 mov r0, #0xc
                ctx.N = (int)12u < 0; ctx.Z = 12u == 0u;
                Memory.Write32(ctx.R4 + 88u,ctx.R0);    // 0x0209A652 str r0, [r4, #0x58]
            }
        c_209A654:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0209A640u, 1, true);
            uint _v47 = ctx.R13;                         // 0x0209A654 pop {r4, pc}
            uint _v48 = _v47;
            ctx.R4 = Memory.Read32(_v48);
            uint _v49 = Memory.Read32(_v48 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v48, 2, false);
            ctx.R13 = _v47 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v49, (_v49 & 1u) != 0u);
            if ((_v49 & ~1u) == tailTarget) goto TAIL_return;
            switch (_v49 & ~1u)
            {
                case 0x0209A62Au: goto c_209A62A;
                case 0x0209A630u: goto c_209A630;
                case 0x0209A632u: goto c_209A632;
                case 0x0209A654u: goto c_209A654;
                default:
                {
                    // This rejects unlabelled addresses from 0x0209A61A up to 0x0209A656. Unsigned
                    // wrap handles addresses below the start.
                    if ((_v49 & ~1u) - 0x0209A61Au < 0x3Cu)
                        throw Recomp.JumpError("FUN_0209A618", 0x0209A654u, _v49);
                    uint _v50 = ctx.R14;
                    Recomp.IndirectJump(ctx, _v49);
                    Recomp.TailJump(ctx, _v50, tailTarget);
                    break;
                }
            }
        TAIL_return:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_v49 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Source: 0x0209A658 - 0x0209A65E (7 bytes, 1 blocks)
        ///
        /// RAM range: 0x0209A658 - 0x0209A65E
        /// ROM range: 0x0C073040 - 0x0C073046
        /// Arena: main
        /// </summary>
        public static void FUN_0209A658(RecompContext ctx)
        {
            // This is a leaf routine with no push and no calls, so it needs no resume labels.
            Recomp.NoteEntry(0x0209A658u);
            uint tailTarget = ctx.R14 & ~1u;
            // Block: 0x0209A658 - 0x0209A65E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A640u, 4, true);
            Recomp.NoteBlock(ctx, 0x0209A658u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0209A658u); }
            // It returns the low halfword of the word at +0x54, sign-extended. For example,
            // 0x0001FF80 becomes 0xFF800000, and then 0xFFFFFF80 (-128).
            ctx.R0 = Loads.Word(ctx.R0 + 84u);          // 0x0209A658 ldr r0, [r0, #0x54]
            ctx.R0 = ctx.R0 << 16;                       // 0x0209A65A lsl r0, r0, #0x10
            uint _v51 = (uint)((int)ctx.R0 >> 16);
            // The carry is bit 15 of the shifted value, the last bit shifted out. It is always
            // clear here because the left shift zeroed the low 16 bits.
            ctx.N = (int)_v51 < 0; ctx.Z = _v51 == 0u; ctx.C = (ctx.R0 & 0x8000u) != 0u; ctx.R0 = _v51; // 0x0209A65C asr r0, r0, #0x10
            uint _v52 = ctx.R14;                         // 0x0209A65E bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(_v52, (_v52 & 1u) != 0u);
            // lr normally equals tailTarget here. Any other target jumps indirectly and then
            // rejoins the caller through TailJump.
            if ((_v52 & ~1u) != tailTarget)
            {
                // The check covers 0x0209A65A up to 0x0209A660.
                if ((_v52 & ~1u) - 0x0209A65Au < 0x6u)
                    throw Recomp.JumpError("FUN_0209A658", 0x0209A65Eu, _v52);
                uint _v53 = ctx.R14;
                Recomp.IndirectJump(ctx, _v52);
                Recomp.TailJump(ctx, _v53, tailTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Source: 0x0209A660 - 0x0209A66A (11 bytes, 1 blocks)
        ///
        /// RAM range: 0x0209A660 - 0x0209A66A
        /// ROM range: 0x0C073048 - 0x0C073052
        /// Arena: main
        /// </summary>
        public static void FUN_0209A660(RecompContext ctx)
        {
            // This calls FUN_0202B05C and returns the incoming r0 unchanged. r4 carries it across
            // the call.
            Recomp.NoteEntry(0x0209A660u);
            uint tailTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0209A668u)) goto c_209A668;
            }
            // Block: 0x0209A660 - 0x0209A66A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A660u, 4, true);
            Recomp.NoteBlock(ctx, 0x0209A660u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0209A660u); }
            uint _v54 = ctx.R13;                         // 0x0209A660 push {r4, lr}
            uint _v55 = _v54 - 8u;
            Memory.Write32(_v55,ctx.R4);
            Memory.Write32(_v55 + 4u,ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v55, 2, true);
            ctx.R13 = _v54 - 8u;
            uint _v56 = ctx.R0; uint _v57 = 0u; uint _v58 = _v56 + _v57;
            ctx.N = (int)_v58 < 0; ctx.Z = _v58 == 0u; ctx.C = _v58 < _v56; ctx.V = (int)((_v56 ^ _v58) & (_v57 ^ _v58)) < 0;
            // r4 is callee-saved, so the value survives FUN_0202B05C. The pushed copy restores the
            // caller's r4 on exit.
            ctx.R4 = _v58;                               // 0x0209A662 add r4, r0, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
            ctx.R14 = 0x0209A669u;                       // 0x0209A664 bl FUN_0202b05c
            Recomp.PushActiveCall(0x0209A668u);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A668u)) return;
        c_209A668:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0209A660u, 2, true);
            // This overwrites whatever FUN_0202B05C returned in r0.
            uint _v59 = ctx.R4; uint _v60 = 0u; uint _v61 = _v59 + _v60; // 0x0209A668 add r0, r4, #0
            ctx.N = (int)_v61 < 0; ctx.Z = _v61 == 0u; ctx.C = _v61 < _v59; ctx.V = (int)((_v59 ^ _v61) & (_v60 ^ _v61)) < 0;
            ctx.R0 = _v61;
            uint _v62 = ctx.R13;                         // 0x0209A66A pop {r4, pc}
            uint _v63 = _v62;
            ctx.R4 = Memory.Read32(_v63);
            uint _v64 = Memory.Read32(_v63 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_v63, 2, false);
            ctx.R13 = _v62 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v64, (_v64 & 1u) != 0u);
            if ((_v64 & ~1u) != tailTarget)
            {
                // The check covers 0x0209A662 up to 0x0209A66C.
                if ((_v64 & ~1u) - 0x0209A662u < 0xAu)
                    throw Recomp.JumpError("FUN_0209A660", 0x0209A66Au, _v64);
                uint _v65 = ctx.R14;
                Recomp.IndirectJump(ctx, _v64);
                Recomp.TailJump(ctx, _v65, tailTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_v64 & 1u) << 5), 0xFF);
        }
    }
}
